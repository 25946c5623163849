/*
 * String constants for media types of spreadsheet, presentation and word-processing documents and
 * their macro-enabled forms, each with its file extension. It also holds the multipart form-data
 * type used for form uploads.
 */
namespace Velrirel.Net.Mime
{
    public static class MediaTypeNames
    {
        /// <summary>
        /// Each media type pairs with the Extension constant of the same prefix, so the spreadsheet
        /// type goes with ".xlsx". The macro-enabled types pair with extensions ending in "m".
        /// </summary>
        public static class Application
        {
            public const string Excel = @"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            public const string ExcelMacroEnabled = @"application/vnd.ms-excel.sheet.macroEnabled.12";
            public const string PowerPoint = @"application/vnd.openxmlformats-officedocument.presentationml.presentation";
            public const string PowerPointMacroEnabled = @"application/vnd.ms-powerpoint.presentation.macroEnabled.12";
            public const string SAPShortcut = @"application/x-sapshortcut";
            public const string Word = @"application/vnd.openxmlformats-officedocument.wordprocessingml.document";
            public const string WordMacroEnabled = @"application/vnd.ms-word.document.macroEnabled.12";
            public const string ExcelMacroEnabledExtension = ".xlsm";
            public const string ExcelExtension = ".xlsx";
            public const string PowerPointMacroEnabledExtension = ".pptm";
            public const string PowerPointExtension = ".pptx";
            public const string SAPShortcutExtension = ".sap";
            public const string WordMacroEnabledExtension = ".docm";
            public const string WordExtension = ".docx";
        }

        public static class Multipart
        {
            /// <summary>
            /// The type an HTTP form body takes when it uploads files. In a Content-Type header it
            /// is followed by a boundary parameter.
            /// </summary>
            public const string FormData = "multipart/form-data";
        }
    }
}
