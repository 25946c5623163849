/*
 * Maps a product name to the list of package codes stored for it, falling back to the single code
 * "91" when the name has no entry. The static constructor fills a plain Dictionary with 621 fixed
 * entries, copies it into a ConcurrentDictionary and then sets the fallback list. GetPackageCodes
 * upper-cases the caller's name and looks it up by exact, case-sensitive key. It returns either
 * the stored array or the shared fallback array. Both fields are written once inside the static
 * constructor and read-only afterward, so every lookup sees the same fixed table no matter which
 * thread makes it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Bratero.Modeling.Data.Entity.Products
{
    /// <summary>
    /// Internal and static: it is reachable only from inside this assembly and keeps no
    /// per-instance state. Its one entry point is GetPackageCodes, and the runtime runs the static
    /// constructor before that method can read either field.
    /// </summary>
    internal static class PackageCodes
    {
        /// <summary>
        /// Keyed by upper-case product name, with each value a string array exposed as IEnumerable.
        /// The dictionary is built with the default string comparer, so keys compare ordinally and
        /// case-sensitively. Because GetPackageCodes upper-cases its input first, an entry is
        /// reachable only if its key is already upper case. Nothing in this class adds, replaces or
        /// removes entries after the static constructor finishes.
        /// </summary>
        private static readonly ConcurrentDictionary<String, IEnumerable<String>> PACKAGE_CODES;

        /// <summary>
        /// Fallback returned for every name that has no key in PACKAGE_CODES. It is one array
        /// created in the static constructor, so every miss hands back the same instance, holding
        /// the single code "91".
        /// </summary>
        private static readonly IEnumerable<String> DEFAULT_PACKAGECODE;

        /// <summary>
        /// Returns the stored codes for productName, or the fallback when no key matches. The match
        /// is exact after upper-casing: no trimming, no prefix match and no removal of spaces or
        /// hyphens. For example, "aluminex 1" becomes "ALUMINEX 1" and returns six codes, while
        /// "ALUMINEX1" has no key and returns {"91"}. A null productName throws
        /// NullReferenceException at ToUpper before any lookup. An empty string becomes an empty
        /// key, which is not in the table, so it yields the fallback.
        /// </summary>
        internal static IEnumerable<String> GetPackageCodes(String productName)
        {
            // String.ToUpper() with no argument uses the current thread culture's casing rules, so
            // the key produced from the same input can depend on the culture in effect when the
            // call runs. Leading and trailing spaces are kept, so " 1250" does not match "1250".
            String key = productName.ToUpper();
            // ContainsKey followed by the indexer is two lookups. They cannot disagree, because no
            // code in this class removes an entry after construction. Trace: "1340hpplus" becomes
            // "1340HPPLUS", which is present, so the result is {"15", "61"}. "XYZ" becomes "XYZ",
            // which is absent, so the result is DEFAULT_PACKAGECODE.
            return PACKAGE_CODES.ContainsKey(key) ? PACKAGE_CODES[key] : DEFAULT_PACKAGECODE;
        }


        /// <summary>
        /// Static constructor: the runtime runs it once, on one thread, before the first access to
        /// the class. If any statement inside throws, for example a duplicate Add, initialization
        /// fails. After that, every use of PackageCodes throws TypeInitializationException, and
        /// GetPackageCodes never gets to run.
        /// </summary>
        static PackageCodes()
        {
            // A plain Dictionary serves as a staging table. Its Add throws ArgumentException on a
            // repeated key, so a second entry with the same name stops the static constructor
            // rather than silently overwriting the first. Every key added below must be upper case
            // to be found, because lookups always upper-case their input.
            Dictionary<String, IEnumerable<String>> initialCodes = new Dictionary<String, IEnumerable<String>>();
            #region iCOM to Package Code Mapping
            // Nine codes for key "100", listed in ascending ordinal order. The key matches the
            // upper-cased input exactly, so "0100" or "100 " returns the fallback instead.
            initialCodes.Add("100", new[] { "11R", "15Q", "15R", "31R", "32Z", "33R", "36R", "38R", "61R" });
            // Seven codes. The list includes "91R" but not "91", so this result cannot be mistaken
            // for the fallback list.
            initialCodes.Add("112", new[] { "11R", "15Q", "31R", "33R", "36R", "61R", "91R" });
            // Key with trailing letters: input "1246sh" upper-cases to "1246SH" and matches,
            // returning nine codes.
            initialCodes.Add("1246SH", new[] { "11R", "15Q", "15R", "31R", "32W", "32Z", "33R", "36R", "61R" });
            // Fifteen codes: 11, 11E, 11R, 15, 15R, 31, 31R, 33, 33R, 36, 36R, 38R, 56, 61, 61R. A
            // caller enumerating the result sees them in this written order.
            initialCodes.Add("1250", new[] { "11", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R" });
            // Four codes, none of them "91". A product with an entry can therefore get a result
            // that shares nothing with the fallback.
            initialCodes.Add("1254", new[] { "11", "33", "36", "61" });
            initialCodes.Add("1315", new[] { "11", "15", "31", "61", "79", "91" });
            initialCodes.Add("1318", new[] { "11H", "11R", "12", "15", "15L", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "61", "61R", "90R", "91" });
            initialCodes.Add("1338", new[] { "11", "11E", "12L", "31", "33", "36", "38", "61", "91" });
            // "1340HP" and "1340HPPLUS" on the next line are separate keys. Input "1340HP PLUS",
            // with a space, matches neither and returns the fallback.
            initialCodes.Add("1340HP", new[] { "15", "91" });
            // Two codes, and they differ from those of "1340HP": the first shares "15", but has
            // "91" where this one has "61". No prefix logic links the two keys.
            initialCodes.Add("1340HPPLUS", new[] { "15", "61" });
            initialCodes.Add("1383", new[] { "15", "33", "56", "61", "91" });
            initialCodes.Add("1392", new[] { "11R", "15", "15R", "31", "33", "33R", "36R", "56", "61", "61R", "61W" });
            // Nineteen codes, including "91", "91K" and "91R" as three distinct strings. Codes are
            // compared nowhere in this class, only stored and returned.
            initialCodes.Add("1393", new[] { "11", "11E", "11R", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "56", "61", "61R", "61W", "91", "91K", "91R" });
            // "1393T" is its own key with ten codes. Looking up "1393" returns the nineteen-code
            // list above, never this one.
            initialCodes.Add("1393T", new[] { "11", "11R", "15R", "31", "31R", "33R", "36R", "61", "61R", "91" });
            initialCodes.Add("1404", new[] { "11", "11L", "12", "15", "31", "33", "56", "61", "61M", "91" });
            initialCodes.Add("1454", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("1460", new[] { "11", "11R", "15", "15R", "31", "33R", "36R", "61", "61R", "91", "91R" });
            initialCodes.Add("1470", new[] { "11", "11R", "15", "15R", "15W", "31", "33", "33R", "61", "61R", "61X", "91R" });
            initialCodes.Add("1689", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "36R", "61", "61K", "61M", "61R", "71R", "91" });
            initialCodes.Add("1700", new[] { "11E", "11H", "11R", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "61", "61Q", "61R", "91" });
            initialCodes.Add("1720", new[] { "11", "11H", "12", "13", "15", "31", "33", "36", "38", "56", "61", "91", "97" });
            // The key contains one internal space, so the input must contain it too: "1721pulv"
            // upper-cases to "1721PULV", which has no key and returns the fallback. There is no
            // plain "1721" key in the table.
            initialCodes.Add("1721 PULV", new[] { "25", "27" });
            initialCodes.Add("1722", new[] { "11", "12", "15", "33", "36", "38", "56", "91" });
            initialCodes.Add("1741", new[] { "12", "15", "31", "33", "35", "36", "56", "91" });
            initialCodes.Add("1742", new[] { "11", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "35", "36", "36R", "38R", "56", "61", "61R", "90R" });
            initialCodes.Add("1788", new[] { "11R", "32Q", "33R", "61R", "91R" });
            initialCodes.Add("1800", new[] { "11", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61Q", "61R", "91" });
            initialCodes.Add("1801", new[] { "11", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "35", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("1803", new[] { "11", "11P", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "35", "36", "36R", "38", "61", "61R", "91" });
            initialCodes.Add("1805", new[] { "11", "11E", "15", "31", "33", "36", "61", "91" });
            initialCodes.Add("1820", new[] { "11", "11R", "12", "15", "15Q", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "90R", "91R" });
            initialCodes.Add("1824", new[] { "11", "15", "33", "36", "56", "91" });
            initialCodes.Add("1825", new[] { "11", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("1826", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "35", "36", "36R", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("1830", new[] { "15", "33", "36", "56", "61", "91" });
            // Twelve codes: 04R, 07R, 11, 11E, 11H, 12R, 13R, 14R, 22, 24, 26A, 27. Leading zeros
            // are kept because codes are strings. There is no plain "19" key, so "19" returns the
            // fallback.
            initialCodes.Add("19 PULV", new[] { "04R", "07R", "11", "11E", "11H", "12R", "13R", "14R", "22", "24", "26A", "27" });
            initialCodes.Add("1992", new[] { "31", "33" });
            // "19H" is unrelated to "19 PULV" as far as lookup goes: keys are whole strings.
            initialCodes.Add("19H", new[] { "15", "32A", "32E", "52", "52A", "56" });
            // Seven codes for a key mixing digits and letters. Input "1plus1" upper-cases to
            // "1PLUS1" and matches.
            initialCodes.Add("1PLUS1", new[] { "09R", "11R", "15R", "61R", "71R", "75R", "90R" });
            // Single-character key. Only the exact input "2" reaches it; "02" and "2 " return the
            // fallback.
            initialCodes.Add("2", new[] { "11", "11P", "12", "15", "31", "33", "36", "56", "61", "91" });
            // Eighteen codes, ending with "41B", "61" and "61R" after the 3x group.
            initialCodes.Add("2000", new[] { "11E", "11H", "11R", "11U", "11Z", "12", "15", "15H", "15R", "15U", "15Z", "31", "35", "36", "38", "41B", "61", "61R" });
            initialCodes.Add("20209", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R", "91R" });
            initialCodes.Add("2040HP", new[] { "15", "31", "32A", "33", "91" });
            initialCodes.Add("2195", new[] { "12", "15", "36", "56", "91" });
            initialCodes.Add("22105", new[] { "33", "61", "91" });
            initialCodes.Add("22130", new[] { "11R", "12", "15", "15R", "31", "31R", "33", "33R", "35", "36", "36R", "61", "61M", "61R" });
            initialCodes.Add("22141", new[] { "31", "33", "35", "36", "56", "61", "91" });
            initialCodes.Add("22199", new[] { "11", "11R", "15", "15R", "31", "33", "56", "61R", "91" });
            initialCodes.Add("22300", new[] { "11", "11H", "11R", "12", "15", "15R", "31", "33", "33R", "35", "36", "36R", "38", "38R", "61", "61R", "91" });
            initialCodes.Add("22305", new[] { "11", "11E", "11H", "11R", "11U", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "61", "61R", "91" });
            initialCodes.Add("22310", new[] { "11E", "11H", "11R", "11U", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91R" });
            initialCodes.Add("22313", new[] { "11", "31", "33", "36", "91" });
            initialCodes.Add("22332", new[] { "11", "12", "15", "31", "33", "36", "38", "91" });
            initialCodes.Add("22341", new[] { "11", "11H", "11R", "12", "15", "15H", "15R", "31", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "61W", "91" });
            initialCodes.Add("22350", new[] { "11", "12", "15", "33", "36", "38", "56", "61" });
            initialCodes.Add("22352", new[] { "11", "12", "15", "31", "33", "36", "38", "56", "91" });
            initialCodes.Add("22353", new[] { "11", "11E", "11H", "12", "15", "15H", "33", "36", "38", "61", "91" });
            initialCodes.Add("22358", new[] { "11H", "12", "15", "15H", "31", "33", "36", "38", "56", "61", "91" });
            initialCodes.Add("22399", new[] { "11", "11E", "11R", "61" });
            initialCodes.Add("23212", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("23219", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("23234", new[] { "12", "61" });
            initialCodes.Add("23248", new[] { "11H", "15H", "36" });
            initialCodes.Add("23281", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("23283", new[] { "11E", "61" });
            initialCodes.Add("23299", new[] { "11E", "11H", "11R", "15", "15R", "56" });
            // Two codes, "04R" and "05".
            initialCodes.Add("2442", new[] { "04R", "05" });
            initialCodes.Add("2490", new[] { "11", "11E", "15", "31", "33", "91" });
            initialCodes.Add("2495", new[] { "11", "11R", "15", "15R", "31", "33", "33R", "61", "61M", "61R", "91" });
            initialCodes.Add("2504", new[] { "09R", "11R", "15R", "32W", "33R", "36R", "38R", "61R", "90R" });
            initialCodes.Add("2510", new[] { "09R", "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("2513", new[] { "11", "11R", "12", "15", "33", "33R", "36", "36R", "38", "56", "61", "61M", "61R", "72" });
            // Three codes for a key with the "PULV" suffix after a space. The table has no plain
            // "2580" key.
            initialCodes.Add("2580 PULV", new[] { "02", "24", "25" });
            initialCodes.Add("2581", new[] { "11", "12", "15", "31", "33", "36", "38", "61", "91" });
            // "2590 PELL" and "2590" on the next line are different keys, so both Adds succeed,
            // and the order of the two lines does not matter. This one returns three codes.
            initialCodes.Add("2590 PELL", new[] { "11", "11E", "86" });
            // A single code, "11". Input "2590" returns this one-element array, not the
            // three-element one above.
            initialCodes.Add("2590", new[] { "11" });
            initialCodes.Add("2593", new[] { "11E", "11H", "15H", "33", "36" });
            initialCodes.Add("2594", new[] { "11", "11R", "12", "15", "33", "35", "36", "38", "56", "71R", "72", "72R", "79" });
            initialCodes.Add("2597", new[] { "11", "12", "33S", "36S", "38S", "52" });
            initialCodes.Add("2837", new[] { "11E", "12", "31", "61", "91" });
            initialCodes.Add("2838", new[] { "36", "38" });
            // One code, "10". An entry may hold a single code; the result is still an array
            // enumerated once.
            initialCodes.Add("2840", new[] { "10" });
            initialCodes.Add("2857", new[] { "31", "33", "35", "36", "38", "56" });
            initialCodes.Add("2894", new[] { "11R", "13R", "36R", "61R" });
            // The table has no plain "2895" key, so input "2895" returns the fallback, while "2895
            // plus" returns these ten codes.
            initialCodes.Add("2895 PLUS", new[] { "11", "12", "15", "31", "33", "35", "36", "38", "56", "61" });
            initialCodes.Add("2953", new[] { "11", "15", "91" });
            // Key with a letter in the middle. Upper-casing turns "2b11" into "2B11", which
            // matches.
            initialCodes.Add("2B11", new[] { "11", "12", "13", "15", "36", "56", "61" });
            initialCodes.Add("3050S", new[] { "11R", "15", "15R", "31R", "33R", "36R", "38R", "61", "61R" });
            initialCodes.Add("3236", new[] { "11E", "11H", "15", "31", "33", "36", "61" });
            initialCodes.Add("3243", new[] { "11E", "11R", "15", "61", "91" });
            initialCodes.Add("3265", new[] { "15H", "61", "91" });
            initialCodes.Add("3434", new[] { "11R", "15R", "31R", "32Q", "33R", "36R", "38R", "61R", "91R" });
            initialCodes.Add("3443", new[] { "11H", "15H", "61", "91" });
            initialCodes.Add("3477", new[] { "11H", "15H", "41R", "61" });
            initialCodes.Add("3480", new[] { "11H", "61" });
            initialCodes.Add("3482", new[] { "11H", "15H", "61" });
            initialCodes.Add("3497", new[] { "11E", "11H", "15H", "31", "61", "91" });
            initialCodes.Add("352", new[] { "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "35", "36", "36R", "38", "38R", "56", "61", "61R", "90R", "91" });
            // Twenty-four codes, running from "11" through "91", with 11x, 15x, 3x and 6x
            // variants. The whole array is returned as-is.
            initialCodes.Add("356", new[] { "11", "11E", "11H", "11R", "11U", "12", "13", "15", "15H", "15R", "31", "31R", "32A", "33", "33R", "35", "36", "36R", "38", "38R", "61", "61R", "90R", "91" });
            initialCodes.Add("359", new[] { "11R", "15R", "31", "33", "33R", "35", "36", "36R", "38", "61", "61R" });
            // Key "36" is matched only exactly; it has no relation to "356" or "359". It returns
            // {"02V", "91"}.
            initialCodes.Add("36", new[] { "02V", "91" });
            initialCodes.Add("3777", new[] { "11H", "15H", "61" });
            initialCodes.Add("3935", new[] { "11", "11E", "11H", "15", "15H", "31", "33", "36", "61", "91" });
            initialCodes.Add("39M", new[] { "11E", "11H", "11R", "11U", "11Z", "12", "15", "15H", "15R", "15U", "15Z", "31", "33", "35", "36", "38", "61", "91" });
            // First of the "3DT" keys. Each is a full string, so "3DT10" or "3DT" returns the
            // fallback rather than any of these lists.
            initialCodes.Add("3DT102", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT104", new[] { "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT105", new[] { "61" });
            initialCodes.Add("3DT115", new[] { "11E", "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("3DT117", new[] { "11", "15", "61" });
            initialCodes.Add("3DT118", new[] { "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "61", "61R", "91" });
            initialCodes.Add("3DT120", new[] { "11", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36R", "38R", "61", "61R", "91", "91R" });
            initialCodes.Add("3DT121", new[] { "11", "11R", "15", "15R", "31", "33", "33R", "36R", "61", "61R", "91" });
            initialCodes.Add("3DT124", new[] { "36", "61" });
            initialCodes.Add("3DT125", new[] { "11E", "11R", "33R" });
            // "3DT128" and "3DT128C" on the next line are separate keys. This one has seven codes
            // and includes "91R".
            initialCodes.Add("3DT128", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            // Also seven codes, with "38R" in place of the "91R" held under "3DT128".
            initialCodes.Add("3DT128C", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT129", new[] { "11", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT131", new[] { "33" });
            // Nineteen codes, beginning with "00". Because codes are strings, "00" is kept
            // distinct from "0".
            initialCodes.Add("3DT132", new[] { "00", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "79", "91", "91R", "91S" });
            initialCodes.Add("3DT133", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT134", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT136", new[] { "11R", "15R", "33R", "61R", "91R" });
            initialCodes.Add("3DT138", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "61", "61R", "91", "91R" });
            initialCodes.Add("3DT139", new[] { "11", "12", "15" });
            initialCodes.Add("3DT144", new[] { "11E", "15", "61" });
            initialCodes.Add("3DT149", new[] { "11E", "11R", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "61", "61R", "91" });
            initialCodes.Add("3DT151", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61Q", "61R", "91R" });
            initialCodes.Add("3DT155", new[] { "33", "36" });
            initialCodes.Add("3DT156", new[] { "11", "11R", "12", "15", "15R", "31", "31R", "33", "36", "61", "61R", "91" });
            initialCodes.Add("3DT157", new[] { "11", "15", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("3DT159", new[] { "11E", "15", "61" });
            initialCodes.Add("3DT161", new[] { "11", "12", "15", "31", "33", "36", "38", "61", "91" });
            // Six codes, including "00", "75" and "76M".
            initialCodes.Add("3DT166", new[] { "00", "11", "15", "61", "75", "76M" });
            initialCodes.Add("3DT167", new[] { "11", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "61", "61R", "91" });
            initialCodes.Add("3DT170", new[] { "61" });
            initialCodes.Add("3DT171", new[] { "15", "61", "91" });
            initialCodes.Add("3DT175", new[] { "11R", "15R", "31", "33", "36", "36R", "61", "61R", "91" });
            initialCodes.Add("3DT176", new[] { "31", "33", "91" });
            initialCodes.Add("3DT177", new[] { "11", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "61", "61R", "91" });
            initialCodes.Add("3DT178", new[] { "15", "31", "33", "36", "61", "91" });
            initialCodes.Add("3DT179", new[] { "11", "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT180", new[] { "11", "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT181", new[] { "11", "15", "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("3DT182", new[] { "31", "33", "56", "61" });
            initialCodes.Add("3DT184", new[] { "11E", "11H", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT185", new[] { "11R", "15", "15K", "15R", "31", "31R", "33", "33R", "36", "36R", "61", "61R", "91", "91K" });
            initialCodes.Add("3DT186", new[] { "11", "12", "15", "31", "33", "36", "38", "56", "61", "91" });
            initialCodes.Add("3DT187", new[] { "11", "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT188", new[] { "11E", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT189", new[] { "15", "33", "36", "38", "56", "61", "91" });
            initialCodes.Add("3DT190", new[] { "11", "11E", "11H", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT191", new[] { "11E", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT192", new[] { "11E", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT193", new[] { "11", "12", "31", "36", "38", "61", "91" });
            initialCodes.Add("3DT195", new[] { "11", "11H", "12", "15", "31", "33", "36", "36R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT196", new[] { "31", "33", "36", "61", "91" });
            initialCodes.Add("3DT197", new[] { "11", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "61", "61R", "91" });
            initialCodes.Add("3DT198", new[] { "11", "11E", "11H", "11R", "12", "15", "15R", "31", "33", "33R", "36", "36R", "38", "61", "61R", "91" });
            initialCodes.Add("3DT199", new[] { "11", "11H", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91R" });
            initialCodes.Add("3DT200", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("3DT204", new[] { "11E", "15", "31", "33", "61" });
            initialCodes.Add("3DT208", new[] { "11", "12", "31", "33", "36", "38", "91" });
            initialCodes.Add("3DT222", new[] { "11", "11E", "11H", "11R", "12", "15", "15H", "15R", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT224", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT226", new[] { "11H", "11R", "15H", "15R", "31R", "33R", "36", "36R", "38R", "61", "61R", "91R" });
            initialCodes.Add("3DT227C", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("3DT230", new[] { "11", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "61", "61R", "91" });
            initialCodes.Add("3DT231", new[] { "11", "12", "15", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("3DT237", new[] { "11", "12", "15", "36", "56", "61" });
            initialCodes.Add("3DT246", new[] { "11", "11R", "15R", "31R", "33R", "36", "36R", "38", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT247", new[] { "11", "12", "15", "33", "36", "56", "91" });
            initialCodes.Add("3DT250", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT260", new[] { "11", "11R", "12", "15", "15R", "31", "33", "33R", "36", "36R", "38", "56", "61", "61R", "91" });
            initialCodes.Add("3DT261", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT265", new[] { "11", "11E", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91", "91R" });
            initialCodes.Add("3DT283", new[] { "11R", "12", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT288", new[] { "11", "11E", "11H", "12", "15", "15H", "31", "33", "36", "38", "56", "61", "91" });
            initialCodes.Add("3DT289", new[] { "11", "11E", "11H", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT294", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61R", "91" });
            initialCodes.Add("3DT304", new[] { "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT391", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("3DT392", new[] { "11", "15", "31", "33", "36", "61", "91" });
            initialCodes.Add("3DT393", new[] { "11", "12", "31", "36", "38", "61", "91" });
            initialCodes.Add("3DT394", new[] { "11", "12", "15", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("3DT396", new[] { "11", "15", "31", "33", "36", "61" });
            initialCodes.Add("3DT404", new[] { "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT408", new[] { "11", "12", "31", "33", "36", "38", "91" });
            initialCodes.Add("3DT413", new[] { "11E", "61" });
            initialCodes.Add("3DT424", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT426", new[] { "11H", "11R", "15H", "15R", "31R", "33R", "36", "36R", "38R", "61", "61R", "91R" });
            initialCodes.Add("3DT446", new[] { "11", "11R", "15R", "31R", "33R", "36", "36R", "38", "38R", "56", "61", "61R" });
            initialCodes.Add("3DT447", new[] { "11", "12", "15", "33", "36", "56", "91" });
            initialCodes.Add("3DT448", new[] { "33" });
            initialCodes.Add("3DT449", new[] { "11", "11E", "11L", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "79", "91", "91R" });
            initialCodes.Add("3DT461", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("3DT465", new[] { "11", "11E", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91", "91R" });
            initialCodes.Add("3DT487", new[] { "11", "11E", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("3DT494", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61R", "91" });
            initialCodes.Add("3DT701", new[] { "11R", "12", "15", "15R", "31", "33", "33R", "36", "36R", "38", "56", "61", "61R" });
            // "3DTBR" keys follow. Input "3dtbr06" upper-cases to "3DTBR06" and returns three
            // codes.
            initialCodes.Add("3DTBR06", new[] { "11", "11R", "38" });
            initialCodes.Add("3DTBR10", new[] { "11", "11R" });
            // "3DTBR20" and "3DTBR40" hold equal contents but are built from two separate array
            // literals, so they are two distinct objects.
            initialCodes.Add("3DTBR20", new[] { "41D", "76D" });
            initialCodes.Add("3DTBR40", new[] { "41D", "76D" });
            // "3DTS65" and "3DTS83" both map to {"41", "41V"}, each through its own array.
            initialCodes.Add("3DTS65", new[] { "41", "41V" });
            // One code, "41Y".
            initialCodes.Add("3DTS68", new[] { "41Y" });
            initialCodes.Add("3DTS83", new[] { "41", "41V" });
            initialCodes.Add("3DTS85", new[] { "33" });
            initialCodes.Add("3DTS88", new[] { "41", "41Y" });
            // Key "41" matches only the exact input "41". It returns eight codes and is unrelated
            // to "41-86" below.
            initialCodes.Add("41", new[] { "11", "12", "15", "31", "33", "56", "61", "91" });
            // A hyphen is part of the key. "4186" or "41 86" returns the fallback.
            initialCodes.Add("41-86", new[] { "11R", "61R" });
            initialCodes.Add("43-50", new[] { "11R", "15R", "15W", "31R", "61R" });
            initialCodes.Add("44560", new[] { "11H", "15H", "61", "91" });
            initialCodes.Add("44697", new[] { "11H", "15H", "61" });
            initialCodes.Add("4500", new[] { "31", "91" });
            initialCodes.Add("4954", new[] { "11", "15", "61", "91" });
            // Fourteen codes, including both "32" and "32F".
            initialCodes.Add("5200M", new[] { "11", "11R", "15", "15R", "31", "32", "32F", "33R", "36R", "61", "61M", "61R", "91", "91R" });
            initialCodes.Add("52214", new[] { "11", "11R", "12", "15", "15R", "33", "36", "38", "56", "61", "61R" });
            initialCodes.Add("53510", new[] { "11", "12", "15", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("53540", new[] { "11", "11E", "11H", "11R", "12", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91", "91R" });
            initialCodes.Add("5381", new[] { "11", "15", "52" });
            // Stored list equals the fallback contents, {"91"}. A caller comparing contents cannot
            // tell this product from an unknown one; only reference comparison with
            // DEFAULT_PACKAGECODE would differ. The same holds for "7014", "7401", "DVS3A002",
            // "GEO902" and "TRC-233HS".
            initialCodes.Add("5705", new[] { "91" });
            initialCodes.Add("5711", new[] { "11", "11H", "11R", "15", "15R", "31", "31R", "33", "33R", "36R", "61", "61R", "91" });
            // Single-character key "6", separate from "6R" further down.
            initialCodes.Add("6", new[] { "11E", "15R", "33", "61" });
            initialCodes.Add("60510", new[] { "33", "61" });
            initialCodes.Add("6500", new[] { "11", "11R", "15", "15R", "32", "36M", "61", "61R", "91" });
            // "68525", "68528" and "68531" each map to their own array {"04R", "05R", "06R"}.
            initialCodes.Add("68525", new[] { "04R", "05R", "06R" });
            initialCodes.Add("68528", new[] { "04R", "05R", "06R" });
            initialCodes.Add("68531", new[] { "04R", "05R", "06R" });
            // "6R" has one code, "11". Input "6r" reaches it after upper-casing.
            initialCodes.Add("6R", new[] { "11" });
            initialCodes.Add("7002", new[] { "61T", "91" });
            // Returns contents equal to the fallback, {"91"}.
            initialCodes.Add("7014", new[] { "91" });
            initialCodes.Add("7080HP", new[] { "15", "32A", "61", "91" });
            initialCodes.Add("71028", new[] { "15H", "61" });
            initialCodes.Add("71211", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("71213", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("71215", new[] { "11R", "15R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("71221", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("71222", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("71223", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            // Six codes, ending with "65E".
            initialCodes.Add("71225", new[] { "11R", "15R", "33R", "36R", "61R", "65E" });
            initialCodes.Add("71226", new[] { "11R", "15R", "31R", "33R", "61R" });
            initialCodes.Add("71228", new[] { "11R", "15R", "31R", "33R", "61R", "91R" });
            initialCodes.Add("71230", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("71232", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("71244", new[] { "11R", "15R", "33R", "36R", "61R", "71R" });
            initialCodes.Add("71252", new[] { "11R", "11W", "15R", "61R" });
            initialCodes.Add("71257", new[] { "11", "15", "33", "56", "61", "91" });
            initialCodes.Add("71259", new[] { "11", "15", "15R", "31", "61", "91" });
            initialCodes.Add("71260", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("71264", new[] { "11", "15", "31", "32", "32F", "33", "33B", "61", "91" });
            initialCodes.Add("71270", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("7128", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("71300", new[] { "11", "11H", "11R", "15", "15R", "31", "33", "33R", "36R", "61", "61R", "91" });
            initialCodes.Add("71301", new[] { "11", "11E", "11H", "11R", "15", "15R", "31", "33", "33R", "61", "61R", "91", "91R" });
            initialCodes.Add("71302", new[] { "11", "11R", "15R", "33R", "61", "61R", "91" });
            initialCodes.Add("71303", new[] { "11", "11H", "11R", "15", "15R", "31", "33", "33R", "36R", "61", "61R", "91" });
            initialCodes.Add("71305", new[] { "11", "11H", "11R", "15", "15R", "31", "33", "33R", "56", "61", "61F", "61R", "91" });
            initialCodes.Add("71306", new[] { "11", "11R", "15", "15R", "31", "33", "33R", "61", "61R", "91", "91R" });
            initialCodes.Add("71307", new[] { "11", "11R", "15", "15R", "33", "33R", "61", "61R", "91" });
            initialCodes.Add("71308", new[] { "11R", "15R", "33R", "61R", "91R" });
            initialCodes.Add("71309", new[] { "11R", "15R", "33R", "36R", "61", "61R", "91R" });
            initialCodes.Add("71311", new[] { "11R", "15R", "31R", "33R", "61R" });
            initialCodes.Add("71315", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("7132", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("71321", new[] { "11", "61" });
            initialCodes.Add("71325", new[] { "11", "15", "31", "61", "91" });
            initialCodes.Add("7134", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("7135", new[] { "11", "11E", "11R", "12", "15", "15R", "31", "33R", "61", "61M", "61R", "71R" });
            // The table has no plain "7139" key. This " PLUS" variant is the only entry starting
            // "7139", with three codes.
            initialCodes.Add("7139 PLUS", new[] { "33", "56", "91" });
            initialCodes.Add("71402", new[] { "11R", "15R", "33R", "61R", "91R" });
            initialCodes.Add("71403", new[] { "11R", "15R", "31R", "33R", "61R" });
            initialCodes.Add("71406", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("71408", new[] { "11R", "15R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("71411", new[] { "11R", "15R", "31R", "33R", "61R", "91R" });
            initialCodes.Add("71412", new[] { "11R", "15R", "61R", "91R" });
            initialCodes.Add("71413", new[] { "11R", "15R", "33R", "61R" });
            initialCodes.Add("71414", new[] { "11R", "15R", "33R", "61R" });
            initialCodes.Add("71415", new[] { "11R", "15R", "61R" });
            initialCodes.Add("71429", new[] { "11R", "15R", "61R" });
            initialCodes.Add("71456", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("71458", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("7155", new[] { "11", "15", "56", "61", "91" });
            initialCodes.Add("7156", new[] { "33" });
            initialCodes.Add("7157", new[] { "11", "11H", "12", "15", "31", "33", "61" });
            initialCodes.Add("71601", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("71602", new[] { "11R", "15R", "31R", "32Q", "33R", "36R", "61R", "91R" });
            initialCodes.Add("71603", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("71604", new[] { "11R", "15R", "33R", "61", "61R" });
            initialCodes.Add("71605", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("71606", new[] { "11R", "15R", "31R", "33R", "61R" });
            initialCodes.Add("71612", new[] { "11R", "15R", "36R", "61R", "91R" });
            initialCodes.Add("71613", new[] { "11R", "15R", "33R", "61R" });
            initialCodes.Add("71630", new[] { "11E", "11H", "15H", "31", "33", "61" });
            initialCodes.Add("71640", new[] { "11H", "61" });
            initialCodes.Add("71651", new[] { "04R", "05R" });
            initialCodes.Add("71661", new[] { "04R", "05R" });
            initialCodes.Add("71687", new[] { "04R", "05R", "06R" });
            initialCodes.Add("71695", new[] { "04R", "05R" });
            initialCodes.Add("71698", new[] { "04R", "06R" });
            initialCodes.Add("71760", new[] { "11R", "15R", "33R", "61R" });
            initialCodes.Add("71771", new[] { "04R", "05R" });
            initialCodes.Add("71796", new[] { "04R", "05R", "06R" });
            // The keys "7190 PLUS" through "7196 PLUS" separate the suffix with a space. Input
            // "7190PLUS" matches none of them and returns the fallback.
            initialCodes.Add("7190 PLUS", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("7192 PLUS", new[] { "11", "56" });
            initialCodes.Add("7193 PLUS", new[] { "31", "33", "56", "61", "61M", "91" });
            // Nine codes, including "15C" and "61M".
            initialCodes.Add("7194 PLUS", new[] { "11", "11H", "15C", "15H", "31", "56", "61", "61M", "91" });
            initialCodes.Add("7196 PLUS", new[] { "11", "15", "33", "56", "61", "91" });
            initialCodes.Add("7206", new[] { "11H", "15", "15H", "36", "56", "61" });
            initialCodes.Add("7209", new[] { "11", "11H", "12", "15H", "31", "33", "35", "36", "56", "61", "91" });
            initialCodes.Add("7221", new[] { "12", "15", "31", "33", "35", "36", "38", "56", "61", "91" });
            // Sixteen codes, mixing 11W, 32W and 90R with plain codes.
            initialCodes.Add("72350", new[] { "11", "11R", "11W", "12", "15R", "31", "31R", "32W", "33", "33R", "35", "36", "36R", "56", "61R", "90R" });
            initialCodes.Add("7290E", new[] { "11", "11R", "12", "15", "15R", "31", "33", "33R", "36", "56", "61", "61R", "91" });
            initialCodes.Add("7291E", new[] { "12", "15", "33", "56", "61" });
            initialCodes.Add("7293", new[] { "11", "15", "31", "33", "35", "36", "56" });
            initialCodes.Add("7294", new[] { "11H", "15H", "32Q", "61" });
            initialCodes.Add("7308", new[] { "11", "11E", "11H", "12", "15", "15H", "31", "33", "36", "56", "61", "91" });
            // One code, "11E".
            initialCodes.Add("7309", new[] { "11E" });
            initialCodes.Add("73100", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("7313", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("73190", new[] { "11R", "15R", "32Z", "33R", "36R", "38R", "61R" });
            initialCodes.Add("73199", new[] { "11", "15", "31", "33", "36", "56", "61" });
            initialCodes.Add("7320", new[] { "11", "11E", "11H", "12", "15", "15H", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("73200", new[] { "11", "11R", "15", "15R", "33R", "36", "36R", "38", "56", "61", "61R", "91" });
            initialCodes.Add("73202", new[] { "11", "11R", "15", "15R", "33R", "36", "36R", "38", "56", "61", "61R", "91" });
            initialCodes.Add("73280", new[] { "15", "31", "56", "61", "91" });
            initialCodes.Add("73289", new[] { "12", "15", "33", "38", "56" });
            initialCodes.Add("73297", new[] { "11", "12", "31", "56", "61" });
            // Twenty-three codes, including "92".
            initialCodes.Add("7330", new[] { "11", "11E", "11H", "11R", "12", "15", "15H", "15R", "15W", "31", "31R", "32W", "32Z", "33", "33R", "36", "36R", "38", "38R", "61", "61R", "91R", "92" });
            initialCodes.Add("73302", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("73310", new[] { "11", "33", "61", "91" });
            initialCodes.Add("73361", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("73385", new[] { "11E", "11H", "15", "15H", "32A", "32H", "36", "61" });
            initialCodes.Add("7341", new[] { "11", "12", "15", "31", "33", "36", "38", "52", "52A", "56", "61", "79", "91" });
            initialCodes.Add("73413", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("7342", new[] { "11", "11E", "11H", "13", "15", "15H", "31", "32Q", "33", "36", "38", "61" });
            // Seven codes for a key with a " TAB" suffix. The table has no plain "7346" key.
            initialCodes.Add("7346 TAB", new[] { "11", "11E", "11K", "11P", "11R", "33", "41" });
            initialCodes.Add("7348", new[] { "11E", "11H", "11P", "11R", "15", "15H", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "61", "61R", "90R", "91" });
            initialCodes.Add("73500", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("73550", new[] { "11", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("73551", new[] { "11", "12", "15", "31", "33", "36", "38", "56", "61" });
            initialCodes.Add("7357", new[] { "11", "11E", "11H", "12", "15", "31", "32Q", "33", "35", "36", "38", "56", "61", "91" });
            initialCodes.Add("7359", new[] { "11E", "11R", "15", "15R", "31R", "33", "33R", "36R", "61", "61R", "90R" });
            initialCodes.Add("73604", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("73801WR", new[] { "11", "12", "15", "33", "36", "38", "56", "61" });
            initialCodes.Add("73831", new[] { "61" });
            initialCodes.Add("7384", new[] { "11", "11E", "15", "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("7385", new[] { "11", "11R", "15", "15R", "31", "31R", "33", "33R", "36R", "61", "61R", "91" });
            initialCodes.Add("7390", new[] { "11", "12", "15", "31", "56", "61", "91" });
            initialCodes.Add("7392", new[] { "11E", "11H", "36", "61" });
            initialCodes.Add("73924", new[] { "15", "56", "61", "91" });
            // One code, "02".
            initialCodes.Add("7395", new[] { "02" });
            initialCodes.Add("7396", new[] { "11", "12", "15", "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("7399", new[] { "11", "11E", "11R", "12", "15", "15R", "31", "33", "33R", "35", "36", "56", "61" });
            // Returns contents equal to the fallback, {"91"}.
            initialCodes.Add("7401", new[] { "91" });
            initialCodes.Add("750", new[] { "11E", "11H", "11R", "12", "15H", "15R", "31", "33", "33R", "35", "36", "36R", "38R", "56", "61", "61Q", "61R", "91" });
            initialCodes.Add("77112", new[] { "11R", "15R", "31R", "33R", "61R" });
            initialCodes.Add("77113", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "71R" });
            initialCodes.Add("77114", new[] { "11R", "15R", "61R" });
            initialCodes.Add("77118", new[] { "11R", "15R", "33R", "61R", "71R" });
            initialCodes.Add("77126", new[] { "11R", "15R", "33R", "36R", "61R", "91R" });
            initialCodes.Add("77135", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("77136", new[] { "11R", "15W", "33R", "36R", "61R", "91R" });
            initialCodes.Add("77139", new[] { "11R", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("77141", new[] { "11R", "15R", "33R", "61R", "91R" });
            initialCodes.Add("77152", new[] { "11R", "15R", "61R" });
            initialCodes.Add("77162", new[] { "04R", "05R", "06R" });
            initialCodes.Add("77170", new[] { "11R", "15R", "33R", "61R" });
            initialCodes.Add("77335", new[] { "11R", "15R", "36R", "61Q", "61R" });
            initialCodes.Add("77336", new[] { "11R", "15R", "36R", "61R" });
            initialCodes.Add("77337", new[] { "11R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("77339", new[] { "11R", "15Q", "15R" });
            initialCodes.Add("7735", new[] { "11", "11E", "15", "31", "33", "56", "61", "91" });
            // "77352" and "77352NA" on the next line are distinct keys. This one returns seventeen
            // codes, beginning with "09R".
            initialCodes.Add("77352", new[] { "09R", "11R", "12", "14", "15", "15R", "31", "32W", "32Z", "33", "33R", "36", "36R", "38", "38R", "61R", "75R" });
            // Ten codes, several with a "C" suffix. Input "77352na" upper-cases to this key.
            initialCodes.Add("77352NA", new[] { "11C", "12", "12C", "15", "31", "33", "36C", "38", "38C", "61" });
            initialCodes.Add("77384", new[] { "09R", "11R", "15R", "36R", "38R", "61R", "75R" });
            initialCodes.Add("77385", new[] { "11R", "15R", "36R", "38R", "61R" });
            initialCodes.Add("77393", new[] { "11H", "11R", "15H", "15R", "31R", "33R", "36", "36R", "38R", "61", "61R", "90R" });
            initialCodes.Add("7744", new[] { "11", "12", "15", "31", "33", "61", "91" });
            initialCodes.Add("7751", new[] { "11", "11H", "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("7752", new[] { "11", "11H", "11R", "15", "15R", "31", "31R", "33", "33R", "36R", "56", "61", "61Q", "61R", "91" });
            initialCodes.Add("7757", new[] { "11", "11R", "15", "15R", "31", "33", "33R", "36R", "61", "61R" });
            initialCodes.Add("7763", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("7766 PLUS", new[] { "11", "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("7767", new[] { "11H", "15", "61", "91" });
            initialCodes.Add("7768", new[] { "11", "12", "15", "15S", "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("7799", new[] { "15", "61", "91" });
            initialCodes.Add("7878", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("7926", new[] { "33", "52A" });
            initialCodes.Add("8100", new[] { "11", "11E", "15", "31", "33", "61", "91" });
            // No plain "8102" key exists. Only "8102 PLUS", with a space, returns these nine
            // codes.
            initialCodes.Add("8102 PLUS", new[] { "11", "11E", "15", "32", "33", "56", "61", "61M", "91" });
            initialCodes.Add("8103 PLUS", new[] { "11", "11H", "11R", "15", "15R", "15W", "31", "33", "33R", "36", "36R", "56", "61", "61M", "61R", "61W", "91" });
            // "8105 PLUS" here and "8105" on the next line both exist, with different lists: six
            // codes here, thirteen there. The space and suffix decide which list is returned.
            initialCodes.Add("8105 PLUS", new[] { "11R", "15R", "33R", "36R", "61R", "91R" });
            // Thirteen codes, reached by the exact input "8105".
            initialCodes.Add("8105", new[] { "11E", "11P", "11R", "15", "15R", "31R", "33", "33R", "36", "36R", "61", "61R", "91" });
            initialCodes.Add("8108 PLUS", new[] { "11", "11R", "15R", "31", "33", "33R", "61", "61R" });
            // Three codes, "01", "04" and "05B". "8170 PULV" below holds equal contents in its own
            // array.
            initialCodes.Add("8110 PULV", new[] { "01", "04", "05B" });
            initialCodes.Add("8117", new[] { "15", "61", "91" });
            initialCodes.Add("8130", new[] { "11", "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("8131", new[] { "11", "15", "31", "33", "56", "61K", "91" });
            initialCodes.Add("8133", new[] { "31", "33" });
            initialCodes.Add("8134", new[] { "61", "91K" });
            initialCodes.Add("8136", new[] { "15", "36", "61", "91" });
            initialCodes.Add("8140", new[] { "15", "61", "91" });
            initialCodes.Add("8149", new[] { "11", "11R", "15", "15R", "15W", "31", "31R", "33", "33R", "36", "36R", "56", "61M", "61R", "61X", "91" });
            initialCodes.Add("8154", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("8155", new[] { "31", "56", "61", "91" });
            initialCodes.Add("8156", new[] { "11", "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("8157", new[] { "12", "15", "31", "33", "36", "56", "91" });
            initialCodes.Add("8158", new[] { "11", "15", "15R", "31", "61", "61K", "61R", "91" });
            initialCodes.Add("8159", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("8170 PULV", new[] { "01", "04", "05B" });
            initialCodes.Add("8172 PULV", new[] { "04R", "05R" });
            initialCodes.Add("8173 PULV", new[] { "04", "05", "26A" });
            initialCodes.Add("8180", new[] { "11", "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("8181", new[] { "11", "11E", "15", "31", "61", "91" });
            initialCodes.Add("8182", new[] { "11", "12", "15", "15R", "33", "56", "61", "91" });
            initialCodes.Add("8185", new[] { "11", "11R", "12", "15", "15R", "31", "33", "33R", "36", "36R", "61", "61R", "91" });
            initialCodes.Add("8186", new[] { "11", "11R", "12", "15", "36", "61", "61R", "91" });
            initialCodes.Add("8187", new[] { "11", "11H", "11R", "12", "15", "15H", "15R", "31", "33", "33R", "36", "61", "61K", "61R", "91", "91R" });
            initialCodes.Add("8190", new[] { "11", "11R", "15", "15R", "31", "33R", "36R", "56", "61", "61R", "61W", "91" });
            initialCodes.Add("8315", new[] { "11R", "15", "15R", "31", "33", "33R", "36R", "56", "61", "61R" });
            initialCodes.Add("8337", new[] { "11", "11R", "12", "33", "56", "61", "91" });
            initialCodes.Add("8338", new[] { "11", "11H", "12", "15", "15H", "31", "33", "36", "38", "56", "61", "91" });
            initialCodes.Add("8344", new[] { "11", "15", "31", "36", "56", "61", "91" });
            initialCodes.Add("8349", new[] { "11E", "11H", "12", "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("8356D", new[] { "15", "31", "33", "56", "61" });
            initialCodes.Add("8357", new[] { "15", "31", "33", "36", "38", "56", "61", "91" });
            initialCodes.Add("8501", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R", "90R" });
            initialCodes.Add("8506", new[] { "11R", "15R", "31R", "33R", "36R", "61R", "91R" });
            // "8514 PLUS" returns six codes; "8514" on the next line returns four.
            initialCodes.Add("8514 PLUS", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("8514", new[] { "11R", "15R", "38R", "61R" });
            initialCodes.Add("8539", new[] { "11E", "11H", "11R", "15", "15R", "31", "31R", "32Z", "33", "33R", "36R", "38R", "61", "61R", "90R" });
            initialCodes.Add("8557", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("8588", new[] { "11H", "15H", "32Q", "61" });
            initialCodes.Add("8702", new[] { "11", "11R", "12", "15", "15R", "31", "33", "36", "56", "61", "61M", "91" });
            // "8799 LS" and "8799 PLUS" are two keys, and there is no plain "8799" key, so input
            // "8799" returns the fallback.
            initialCodes.Add("8799 LS", new[] { "11", "15", "31", "61", "91" });
            initialCodes.Add("8799 PLUS", new[] { "11R", "15", "15R", "33R", "61", "61R", "91", "91R" });
            initialCodes.Add("90001", new[] { "11", "36", "61" });
            initialCodes.Add("90005", new[] { "11", "12", "36", "38", "61", "91" });
            initialCodes.Add("90015", new[] { "11", "11E", "15" });
            initialCodes.Add("9002", new[] { "11", "15", "31", "31A", "32A" });
            initialCodes.Add("9003", new[] { "61", "91" });
            initialCodes.Add("93033", new[] { "11R", "15R", "31R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("93033B", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("9353", new[] { "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("9518", new[] { "11H", "15H", "61" });
            initialCodes.Add("9597", new[] { "11H", "15H", "61" });
            // Four codes, including "33C" and "33E".
            initialCodes.Add("960", new[] { "11", "11K", "33C", "33E" });
            initialCodes.Add("9601 PULV", new[] { "04", "04R", "05B", "05R", "06R" });
            initialCodes.Add("9602 PULV", new[] { "04", "04K", "05B" });
            // "9901" and "9905" hold equal six-code lists in separate arrays.
            initialCodes.Add("9901", new[] { "04", "04K", "04R", "05B", "05R", "06R" });
            initialCodes.Add("9905", new[] { "04", "04K", "04R", "05B", "05R", "06R" });
            // Eight codes: 04, 04K, 04R, 05, 05B, 05K, 05R, 06R.
            initialCodes.Add("9907", new[] { "04", "04K", "04R", "05", "05B", "05K", "05R", "06R" });
            initialCodes.Add("9908", new[] { "04", "04R", "05B", "05R", "06R" });
            initialCodes.Add("9909", new[] { "04", "04K", "04R", "05", "05R", "06R" });
            initialCodes.Add("991", new[] { "11", "11K" });
            initialCodes.Add("9913", new[] { "04", "04R", "05B", "05R", "06R" });
            initialCodes.Add("9916", new[] { "04", "04K", "04R", "05", "05B", "05R" });
            // Keys "ALUMINEX 1" to "ALUMINEX 6" (there is no 3) each carry a space before the
            // digit. "ALUMINEX1" misses every one of them.
            initialCodes.Add("ALUMINEX 1", new[] { "11", "15", "31", "36", "61", "91" });
            initialCodes.Add("ALUMINEX 2", new[] { "11", "11P", "15", "31", "33", "36", "91" });
            initialCodes.Add("ALUMINEX 4", new[] { "11", "11P", "15", "33", "61", "79" });
            // Five codes, two of them with a "K" suffix.
            initialCodes.Add("ALUMINEX 5", new[] { "11K", "15K", "61", "61K", "91" });
            initialCodes.Add("ALUMINEX 6", new[] { "11", "11K", "15", "31", "33", "61", "91" });
            initialCodes.Add("AQZ108", new[] { "11R", "15Q", "15R", "31R", "33R", "36R", "61R" });
            initialCodes.Add("AQZ12", new[] { "11R", "13R", "15R", "33R", "36R", "61R" });
            initialCodes.Add("BC1011", new[] { "11", "12", "15", "31", "36", "61" });
            initialCodes.Add("BC1504", new[] { "11", "12", "15", "38" });
            initialCodes.Add("BC1604", new[] { "11", "12", "15", "36", "38" });
            initialCodes.Add("BC1843", new[] { "11", "12", "15", "33", "36", "38", "61" });
            initialCodes.Add("BC1845", new[] { "11", "12", "15", "33", "61" });
            initialCodes.Add("BC1851", new[] { "11", "12", "15", "36", "38" });
            initialCodes.Add("BC2015", new[] { "11", "12", "15", "36", "38" });
            initialCodes.Add("BC2036", new[] { "11", "12", "15", "31", "36", "61" });
            // Two codes, "05R" and "11R".
            initialCodes.Add("BCD", new[] { "05R", "11R" });
            initialCodes.Add("BG-5700", new[] { "11", "12", "33" });
            initialCodes.Add("BLR-3715", new[] { "11", "13", "15", "33", "61", "91" });
            initialCodes.Add("BT-0100", new[] { "11", "15", "33", "36" });
            initialCodes.Add("BT-1000", new[] { "31", "33", "56", "61", "91" });
            initialCodes.Add("BT-1011", new[] { "11", "15", "33", "36", "56", "61" });
            initialCodes.Add("BT-2211", new[] { "15", "33", "36", "56", "61", "91" });
            initialCodes.Add("BT-2600", new[] { "11", "12", "15", "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("BT-2601", new[] { "15", "33" });
            initialCodes.Add("BT-2610", new[] { "15", "31", "33", "56", "61", "91" });
            initialCodes.Add("BT-2611", new[] { "11", "11E", "12", "15", "31", "33", "36", "56", "61" });
            initialCodes.Add("BT-3000", new[] { "11", "15", "31", "33", "36", "56", "61" });
            initialCodes.Add("BT-3011", new[] { "11R", "15R", "33", "33R", "36", "36R", "56", "61", "61R", "91" });
            initialCodes.Add("BT-3400", new[] { "15", "31", "33", "36", "56", "61", "91" });
            initialCodes.Add("BT-3411", new[] { "33", "36", "56" });
            initialCodes.Add("BT-3801", new[] { "11R", "15R", "31", "33", "33R", "36R", "61", "61R", "91" });
            initialCodes.Add("BT-3811", new[] { "11R", "15", "15R", "31", "32A", "33R", "36", "36M", "36R", "56", "61", "61R", "91" });
            initialCodes.Add("BT-4000", new[] { "11", "11R", "12", "15", "15R", "31", "33R", "36", "36R", "56", "61", "61R", "91" });
            initialCodes.Add("BT-5010", new[] { "15", "31", "33", "56", "61", "91" });
            // One code, "02C".
            initialCodes.Add("C-39", new[] { "02C" });
            initialCodes.Add("C-4", new[] { "11", "13", "15", "61" });
            initialCodes.Add("C-4710", new[] { "11", "24", "26", "28" });
            initialCodes.Add("C-9", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("CA-066P", new[] { "31", "33", "61", "91" });
            initialCodes.Add("CA-460C", new[] { "11", "15", "31", "36" });
            initialCodes.Add("CB40", new[] { "11", "11E", "11R", "12", "15", "15R", "31", "33", "33R", "36", "38", "56", "61", "61R", "91", "91R" });
            initialCodes.Add("CB70", new[] { "11", "11E", "11H", "12", "15", "15H", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("CC392", new[] { "11E", "11H", "15H", "31", "33", "61" });
            initialCodes.Add("CCL100", new[] { "09R", "11R", "61R" });
            initialCodes.Add("CCL105", new[] { "09R", "11R", "15R" });
            initialCodes.Add("CCL2567", new[] { "09R", "11R" });
            initialCodes.Add("CGR506", new[] { "04" });
            initialCodes.Add("CGR507", new[] { "04", "05B" });
            initialCodes.Add("CGR602", new[] { "04" });
            initialCodes.Add("CGR705", new[] { "11", "61", "91" });
            // Nineteen codes, ending with "90R" and "91".
            initialCodes.Add("CL-50", new[] { "11", "11R", "12", "13", "15",  "15R", "31", "32", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "90R", "91" });
            initialCodes.Add("CNQR3475", new[] { "11", "15", "31", "32A", "33", "36", "36M", "91" });
            initialCodes.Add("CNQR3588", new[] { "11", "15", "32A", "33", "36", "36M", "91" });
            initialCodes.Add("CT603SO", new[] { "11", "15", "31", "33", "36", "61", "91" });
            initialCodes.Add("CV941", new[] { "12", "15", "33" });
            initialCodes.Add("D-4642", new[] { "11R", "15R", "33R", "36R", "61R" });
            // "DT9470" has no hyphen, while "DT-9472" on the next line has one. A lookup must
            // reproduce each key's punctuation exactly.
            initialCodes.Add("DT9470", new[] { "11", "15", "61", "61K" });
            initialCodes.Add("DT-9472", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("DVM1C001", new[] { "15", "91" });
            initialCodes.Add("DVP1C002", new[] { "11", "33", "61", "91" });
            initialCodes.Add("DVS1C006", new[] { "02V", "06" });
            initialCodes.Add("DVS1C007", new[] { "02V", "06" });
            // Returns contents equal to the fallback, {"91"}.
            initialCodes.Add("DVS3A002", new[] { "91" });
            initialCodes.Add("DVS3B002", new[] { "15", "61", "61R" });
            initialCodes.Add("DVS3C005", new[] { "15", "33", "36" });
            initialCodes.Add("DVS3C006", new[] { "15", "61" });
            // Twenty-two codes, including "37", "61Q" and "90R". Input "eliminox" reaches this key
            // when the culture's upper-casing maps it to "ELIMINOX".
            initialCodes.Add("ELIMINOX", new[] { "11", "11E", "11R", "11U", "12", "15", "15R", "31", "31R", "32A", "33", "33R", "36", "36R", "37", "38", "38R", "61", "61Q", "61R", "90R", "91" });
            initialCodes.Add("EVAC", new[] { "13", "31", "31C", "52", "91" });
            initialCodes.Add("FSK", new[] { "11R", "11W", "15R", "36R", "61R", "91R" });
            initialCodes.Add("GEO901", new[] { "11", "15", "31", "33", "61", "91" });
            // Returns contents equal to the fallback, {"91"}.
            initialCodes.Add("GEO902", new[] { "91" });
            initialCodes.Add("GEO903", new[] { "15", "91" });
            initialCodes.Add("GEO904", new[] { "61", "91" });
            initialCodes.Add("GEO980", new[] { "15", "61", "91" });
            initialCodes.Add("GLS", new[] { "09R", "11R", "75R" });
            initialCodes.Add("GR-105", new[] { "11", "11R", "15", "61", "91" });
            initialCodes.Add("GR-201", new[] { "11", "11R", "15", "31", "61", "91" });
            initialCodes.Add("GR-204", new[] { "11", "11R", "15", "33", "61", "91" });
            initialCodes.Add("GR-206", new[] { "11R", "15", "61" });
            initialCodes.Add("GR-401", new[] { "11", "15", "31", "61", "91" });
            initialCodes.Add("GR-410", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("GR-411", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("GR-503", new[] { "04", "05", "05K" });
            initialCodes.Add("GR-505", new[] { "04", "04K", "05", "05K" });
            initialCodes.Add("GR-602", new[] { "04", "04K" });
            initialCodes.Add("GR-691", new[] { "11", "61", "91" });
            // "H-130" and "H-130M" are separate keys with ten and eight codes. "H150M" two lines
            // down has no hyphen, so "H-150M" misses it.
            initialCodes.Add("H-130", new[] { "11", "12", "15", "31", "32", "33", "36", "52", "56", "61" });
            initialCodes.Add("H-130M", new[] { "11E", "15", "32", "33", "36", "52", "61", "79" });
            initialCodes.Add("H150M", new[] { "11", "15", "33", "61", "91" });
            initialCodes.Add("H-550", new[] { "11", "12", "15", "31", "32", "33", "36", "38", "56", "61" });
            initialCodes.Add("H-901G", new[] { "11" });
            initialCodes.Add("HYG-25", new[] { "11", "15", "36M", "61", "61K", "91" });
            initialCodes.Add("IWC-2005", new[] { "15R", "33R", "36R" });
            initialCodes.Add("KL-10", new[] { "11", "15", "32", "61" });
            initialCodes.Add("LB510", new[] { "11H" });
            initialCodes.Add("LCS-20", new[] { "11", "13", "15", "31", "32", "36", "56", "61", "91" });
            initialCodes.Add("LCS-60", new[] { "11", "15" });
            initialCodes.Add("LS", new[] { "11", "15", "61", "91" });
            initialCodes.Add("LTP", new[] { "04R" });
            initialCodes.Add("MMD-3404", new[] { "11", "15", "33", "36", "61", "91" });
            // Five codes, including "50" and "91K".
            initialCodes.Add("MMD-70017", new[] { "11", "15", "50", "61", "91K" });
            initialCodes.Add("MT2477", new[] { "11H", "15H", "32Q" });
            // Fourteen codes, with E, H, K and R variants of 11 and 15.
            initialCodes.Add("NALPREPIV", new[] { "11", "11E", "11H", "11K", "11R", "12", "15", "15H", "15K", "15R", "33", "33R", "61", "61R" });
            initialCodes.Add("NALSIL", new[] { "11R", "15R", "15W", "31R", "33R", "36R", "61R" });
            // "NF48" and "NF48C" hold equal contents in two separate arrays.
            initialCodes.Add("NF48", new[] { "11", "15H", "61" });
            initialCodes.Add("NF48C", new[] { "11", "15H", "61" });
            initialCodes.Add("OS22055", new[] { "33", "61" });
            initialCodes.Add("OS8", new[] { "11", "15", "31", "33", "61", "91" });
            initialCodes.Add("PC-1020T", new[] { "11", "11E", "11H", "11R", "15", "15R", "33R", "36", "36R", "61", "61R", "91", "91R" });
            initialCodes.Add("PC-1521T", new[] { "11", "11H", "15", "31", "32Q", "36R", "61" });
            initialCodes.Add("PC-1611T", new[] { "11", "11E", "11R", "15", "15R", "36", "36R", "61", "61R" });
            initialCodes.Add("PC-1638T", new[] { "11", "11R", "15", "15R", "31", "36", "61", "61R", "91" });
            initialCodes.Add("PC-1850T", new[] { "11", "15", "36", "61", "91" });
            // "PC-191" returns fifteen codes, ending with "65E", "65G" and "90R". "PC-191T" on the
            // next line is a distinct key with twenty-two codes.
            initialCodes.Add("PC-191", new[] { "11", "11E", "11R", "15", "15R", "31R", "33", "33R", "36R", "38R", "61", "61R", "65E", "65G", "90R" });
            initialCodes.Add("PC-191T", new[] { "11", "11E", "11H", "11L", "11R", "12", "15", "15H", "15R", "31", "31R", "32B", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("PC-391T", new[] { "11", "11E", "11H", "11R", "15", "15H", "15R", "33", "33R", "36", "36R", "38", "56", "61", "61R", "91" });
            initialCodes.Add("PC-504T", new[] { "11", "11R", "15", "15R", "33R", "36R", "61", "61R" });
            initialCodes.Add("PC-510T", new[] { "11", "11E", "11H", "11R", "12", "15", "15H", "15R", "31", "33", "33R", "36", "36R", "61", "61R", "91" });
            initialCodes.Add("PC-7411", new[] { "33S", "36S", "52" });
            initialCodes.Add("PC-7412", new[] { "11", "15", "31", "36", "38" });
            initialCodes.Add("PE15", new[] { "11R", "15R", "61R" });
            initialCodes.Add("PF6500", new[] { "33" });
            initialCodes.Add("PG", new[] { "15H", "61", "91" });
            initialCodes.Add("PK9511", new[] { "11", "11E", "15", "61", "61M", "91" });
            // Here "PLUS" follows with no space, unlike keys such as "8105 PLUS". Input "PK9511
            // PLUS" therefore returns the fallback.
            initialCodes.Add("PK9511PLUS", new[] { "11E", "15", "61", "61L", "61W" });
            initialCodes.Add("PK9513", new[] { "11", "11R", "15", "15R", "33R", "61", "61R", "91" });
            initialCodes.Add("POLEZ2706", new[] { "11", "15", "31", "32", "32F", "61", "91" });
            initialCodes.Add("PRM4954", new[] { "02" });
            initialCodes.Add("PROCHLOR", new[] { "15R", "32Q", "61" });
            initialCodes.Add("PT4000", new[] { "15", "32A" });
            initialCodes.Add("PT7000", new[] { "15", "32A", "33", "36" });
            initialCodes.Add("R13263", new[] { "15", "61", "91" });
            initialCodes.Add("RZ1254", new[] { "11R", "15R", "61R", "90R" });
            initialCodes.Add("SL-395", new[] { "11", "13", "15", "61" });
            // Two codes, "41" and "41R".
            initialCodes.Add("SOLIDBIONOX", new[] { "41", "41R" });
            // Eleven codes, including "70R" and "72R".
            initialCodes.Add("ST40", new[] { "11", "11R", "15R", "31R", "33R", "36R", "38R", "61W", "70R", "72R", "90R" });
            initialCodes.Add("ST70", new[] { "11", "11H", "11R", "12", "15", "15H", "15R", "31", "33", "33R", "36", "36R", "38", "56", "61", "61W", "90", "91" });
            initialCodes.Add("THR404", new[] { "15", "31", "32", "33", "56", "61", "91" });
            initialCodes.Add("TL-M", new[] { "15", "32", "61", "91" });
            initialCodes.Add("TOP", new[] { "09R", "11R", "75R" });
            initialCodes.Add("TP-225HS", new[] { "61", "91" });
            // One code, "11R".
            initialCodes.Add("TR5500FCS", new[] { "11R" });
            initialCodes.Add("TRAC100", new[] { "09R", "11", "11R", "15", "15R", "33", "33R", "36", "36R", "38", "38R", "56", "61R" });
            initialCodes.Add("TRAC101", new[] { "11", "11H", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("TRAC102", new[] { "11H", "11R", "12", "15", "15H", "15R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R" });
            initialCodes.Add("TRAC103", new[] { "11", "11R", "12", "15", "15R", "31R", "33", "33R", "36", "36R", "61R", "65E", "91R" });
            initialCodes.Add("TRAC104", new[] { "11", "11R", "13", "15", "15R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            // "TRAC105" holds ten codes. "TRAC105A" and "TRAC105B" on the next two lines share a
            // four-code list, in separate arrays.
            initialCodes.Add("TRAC105", new[] { "11", "12", "15", "31", "33", "36", "38", "56", "61", "75" });
            initialCodes.Add("TRAC105A", new[] { "11R", "15R", "36R", "61R" });
            initialCodes.Add("TRAC105B", new[] { "11R", "15R", "36R", "61R" });
            initialCodes.Add("TRAC106", new[] { "11", "11R", "12", "15R", "36", "36R", "61R" });
            // Eighteen codes; the key runs "PLUS" into the name with no space.
            initialCodes.Add("TRAC107PLUS", new[] { "11", "11H", "11R", "12", "15", "15R", "31", "31R", "33", "33R", "36", "36R", "38", "38R", "56", "61", "61R", "91" });
            initialCodes.Add("TRAC108", new[] { "11", "11E", "12", "15", "31", "33", "36", "38", "61", "91" });
            initialCodes.Add("TRAC109", new[] { "11", "11E", "11H", "11R", "12", "15", "15R", "31", "33", "33R", "36", "36R", "38", "61", "61R", "91", "91R" });
            initialCodes.Add("TRAC110", new[] { "11R", "15R", "33R", "36R", "38R", "61R" });
            initialCodes.Add("TRAC118", new[] { "11R", "15R", "33R", "36R", "61R", "91R" });
            // Returns contents equal to the fallback, {"91"}.
            initialCodes.Add("TRC-233HS", new[] { "91" });
            initialCodes.Add("TX15029SQ", new[] { "11", "11H", "15", "33", "61", "61R" });
            initialCodes.Add("TX15435", new[] { "11", "15", "61" });
            initialCodes.Add("ULTAM120", new[] { "15", "31", "32A", "33", "36", "36M", "61", "91" });
            initialCodes.Add("ULTAM130", new[] { "15", "32A", "36", "91" });
            initialCodes.Add("WT-2230", new[] { "11", "15", "32", "61", "91" });
            initialCodes.Add("WT-500", new[] { "11R", "15R", "61R" });
            // Last entry. The staging dictionary is complete once this Add succeeds.
            initialCodes.Add("XY12", new[] { "11", "15", "36", "36M", "61" });
            #endregion
            // The concurrent dictionary is built from the finished staging table and takes the
            // default comparer, since none is passed. The string arrays are not cloned, so the
            // same array objects become the stored values. After this assignment the staging
            // dictionary is no longer referenced.
            PACKAGE_CODES = new ConcurrentDictionary<String, IEnumerable<String>>(initialCodes);
            // Set after the table, but GetPackageCodes cannot run until the whole static
            // constructor returns, so callers never see one field assigned without the other.
            DEFAULT_PACKAGECODE = new[] { "91" };
        }
    }
}
