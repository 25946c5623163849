/*
 * Each barcode format takes its own bit, so several formats can be OR-ed into one value and
 * checked with a bitwise AND or HasFlag.
 */
using System;

namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    // Enum to restrict the types of barcodes scanned
    [Flags]
    public enum BarcodeFormat
    {
        AZTEC = 0x1,

        CODABAR = 0x2,

        CODE_39 = 0x4,

        CODE_93 = 0x8,

        CODE_128 = 0x10,

        DATA_MATRIX = 0x20,

        EAN_8 = 0x40,

        EAN_13 = 0x80,

        ITF = 0x100,

        MAXICODE = 0x200,

        PDF_417 = 0x400,

        QR_CODE = 0x800,

        RSS_14 = 0x1000,

        RSS_EXPANDED = 0x2000,

        UPC_A = 0x4000,

        UPC_E = 0x8000,

        UPC_EAN_EXTENSION = 0x10000,

        MSI = 0x20000,

        PLESSEY = 0x40000,

        IMB = 0x80000,

        PHARMA_CODE = 0x100000,

        /// <summary>
        /// Combines eleven of the formats above; MSI, PLESSEY, IMB, PHARMA_CODE, UPC_EAN_EXTENSION,
        /// AZTEC, DATA_MATRIX, MAXICODE, PDF_417 and QR_CODE are left out, so All_1D has no 0x800
        /// bit.
        /// </summary>
        All_1D = CODABAR | CODE_39 | CODE_93 | CODE_128 | EAN_8 | EAN_13 | ITF | RSS_14 | RSS_EXPANDED | UPC_A | UPC_E
    }
}
