/*
 * Reports the outcome of an import as a numeric ErrorCode and a Message. A plain new instance
 * reads 9 and "Not Initialized" until a caller sets it. The static factories instead build 0 for
 * success, 1 for error and 2 for duplicate. Each factory returns the base type, so derived results
 * such as ImportInventoryListResult are created with new and have their code set by hand.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportResponse
    {
        public ImportResponse()
        {
            this.ErrorCode = 9;
            this.Message = "Not Initialized";
        }

        public static ImportResponse Success()
        {
            return new ImportResponse { ErrorCode = 0, Message = "Success" };
        }

        /// <summary>
        /// A single string argument binds here rather than to the params overload, so the text is
        /// used as is, e.g. Success("Got {0}") keeps its braces.
        /// </summary>
        public static ImportResponse Success(string successMessage)
        {
            return new ImportResponse { ErrorCode = 0, Message = successMessage };
        }

        public static ImportResponse Success(string format, params object[] args)
        {
            return new ImportResponse { ErrorCode = 0, Message = string.Format(format, args) };
        }

        public static ImportResponse Error(string errorMessage)
        {
            return new ImportResponse { ErrorCode = 1, Message = errorMessage };
        }

        /// <summary>
        /// With one extra argument the compiler picks this overload over params, so Error("Bad item
        /// {0}", "A1") gives code 1 and "Bad item A1". Fewer arguments than placeholders make
        /// string.Format throw FormatException.
        /// </summary>
        public static ImportResponse Error(string format, object arg0)
        {
            return new ImportResponse { ErrorCode = 1, Message = string.Format(format, arg0) };
        }

        public static ImportResponse Error(string format, params object[] args)
        {
            return new ImportResponse { ErrorCode = 1, Message = string.Format(format, args) };
        }

        public static ImportResponse Duplicate(string errorMessage)
        {
            return new ImportResponse { ErrorCode = 2, Message = errorMessage };
        }

        public static ImportResponse Duplicate(string format, object arg0)
        {
            return new ImportResponse { ErrorCode = 2, Message = string.Format(format, arg0) };
        }

        public static ImportResponse Duplicate(string format, params object[] args)
        {
            return new ImportResponse { ErrorCode = 2, Message = string.Format(format, args) };
        }

        public int ErrorCode { get; set; }

        public string Message { get; set; }
    }
}
