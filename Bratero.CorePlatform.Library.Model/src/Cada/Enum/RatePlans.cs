/*
 * Rate plan codes numbered 1 to 24. Each code has an explicit number, so reordering the lines
 * keeps the values the same, and 0 matches no code.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.Enum
{
    public enum RatePlans
    {
        NALQ =1,
        NALP =2,
        ECTW =3,
        NALK =4,
        NALL =5,
        ECT8 =6,
        ECTV =7,
        ECTY =8,
        NALM =9,
        ECT9 =10,
        NALN =11,
        ECTX =12,
        NALJ =13,
        ELTX =14,
        ELTW =15,
        ELTZ =16,
        ELTY =17,
        NALG =18,
        NALH =19,
        NAL5 =20,
        NALU =21,
        NALV =22,
        NALR =23,
        NALI =24
    }
}
