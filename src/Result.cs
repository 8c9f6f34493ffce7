/*
 * Carries the outcome of an operation as a value. Each constructor marks it a success only when
 * the code is Code.None, and fills in whichever of detail codes, text parameter or exception it
 * was given; the rest stay at 0, empty or null. Callers test IsSuccess or IsFailure, read the
 * parts back through read-only properties, and use ToString for a one-line log text. Result.OK is
 * the shared success value that methods start from and overwrite on failure. Because it is a
 * struct, a default or parameterless instance has status false with ErrorCode None, so it reads as
 * a failure.
 */
using System;
using System.Text;

namespace LADataEditor
{
    [Serializable]
    public struct Result
    {
        /// <summary>
        /// This is the only field IsSuccess, IsFailure and Status read; every constructor derives
        /// it from errorCode and nothing changes it afterwards.
        /// </summary>
        private bool status;
        private Code errorCode;
        private int detailCode;
        private int detailCode2;
        private string parameter;
        private Exception exception;

        public Result(Code errorCode)
        {
            if (Code.None == errorCode)
            {
                this.status = true;
            }
            else
            {
                this.status = false;
            }
            this.errorCode = errorCode;
            this.detailCode = 0;
            this.detailCode2 = 0;
            this.parameter = string.Empty;
            this.exception = null;
        }

        public Result(Code errorCode, int detailCode)
        {
            if (Code.None == errorCode)
            {
                this.status = true;
            }
            else
            {
                this.status = false;
            }
            this.errorCode = errorCode;
            this.detailCode = detailCode;
            this.detailCode2 = 0;
            this.parameter = string.Empty;
            this.exception = null;
        }

        public Result(Code errorCode, int detailCode ,int detailCode2)
        {
            if (Code.None == errorCode)
            {
                this.status = true;
            }
            else
            {
                this.status = false;
            }
            this.errorCode = errorCode;
            this.detailCode = detailCode;
            this.detailCode2 = detailCode2;
            this.parameter = string.Empty;
            this.exception = null;
        }

        public Result(Code errorCode, string parameter)
        {
            if (Code.None == errorCode)
            {
                this.status = true;
            }
            else
            {
                this.status = false;
            }
            this.errorCode = errorCode;
            this.detailCode = 0;
            this.detailCode2 = 0;
            this.parameter = parameter;
            this.exception = null;
        }

        public Result(Code errorCode, Exception exception)
        {
            if (Code.None == errorCode)
            {
                this.status = true;
            }
            else
            {
                this.status = false;
            }
            this.errorCode = errorCode;
            this.detailCode = 0;
            this.detailCode2 = 0;
            this.parameter = string.Empty;
            this.exception = exception;
        }

        public Result(Code errorCode, int detailCode, string parameter)
        {
            if (Code.None == errorCode)
            {
                this.status = true;
            }
            else
            {
                this.status = false;
            }
            this.errorCode = errorCode;
            this.detailCode = detailCode;
            this.detailCode2 = 0;
            this.parameter = parameter;
            this.exception = null;
        }

        /// <summary>
        /// IsSuccess and Status return the same field, and IsFailure returns its negation.
        /// </summary>
        public bool IsSuccess
        {
            get { return this.status; }
        }

        public bool IsFailure
        {
            get { return !this.status; }
        }

        public bool Status
        {
            get { return this.status; }
        }

        public Code ErrorCode
        {
            get { return this.errorCode; }
        }

        public int DetailCode
        {
            get { return this.detailCode; }
        }

        public int DetailCode2
        {
            get { return this.detailCode2; }
        }

        public string Parameter
        {
            get { return this.parameter; }
        }

        public Exception Exception
        {
            get { return this.exception; }
        }

        /// <summary>
        /// Shared success value. Result is a struct, so each use is a copy, and assigning a failure
        /// to a local that started from OK leaves this field unchanged.
        /// </summary>
        public static Result OK = new Result(Code.None);

        /// <summary>
        /// Example: new Result(Code.InvalidFormat, "INFO") gives "NG.
        /// ErroCode=0x0000000B(InvalidFormat) Parameter=INFO". Code.Exception prints as 0xFFFFD8F1
        /// because its value is -9999. A success prints only "OK.", and DetailCode2 is never
        /// printed.
        /// </summary>
        public override string ToString()
        {
            StringBuilder work = new StringBuilder(256);

            work.AppendFormat("{0}", this.status ? "OK." : "NG.");
            if (false == this.status)
            {
                work.AppendFormat(
                    " ErroCode=0x{0:X08}({1})", (int)errorCode, errorCode);

                // A detail code of 0 counts as absent and is left out.
                if (0 != detailCode)
                {
                    work.AppendFormat(" DetailCode=0x{0:X08}", detailCode);
                }

                if (this.parameter != string.Empty)
                {
                    work.Append(" Parameter=" + this.parameter);
                }

                // The exception appears twice: first its own ToString, which includes type name
                // and stack trace, then its Message in parentheses.
                if (this.exception != null)
                {
                    work.AppendFormat(
                        " Exception={0} ({1})", exception, exception.Message);
                }
            }

            return work.ToString();
        }

        /// <summary>
        /// Values from UnknownError = 1 onward are numbered implicitly, so InvalidFormat is 11 and
        /// the trailing comments continue from 12. Exception is set apart at -9999 for results that
        /// wrap a caught exception.
        /// </summary>
        public enum Code
        {
            None = 0,
            UnknownError = 1,
            ReadError,
            WriteError,
            Timeout,
            InvalidArgument,
            FileNotFound,
            FolderNotFound,
            Exist,
            Uninitialized,
            DeviceOpenError,
            InvalidFormat,
            BSL_ConnectionError,        // 12
            BSL_InitializeError,        // 13
            BSL_PasswordError,          // 14
            BSL_RAMTransmitError,       // 15
            BSL_RAMLoadPCError,         // 16
            BSL_DataSegmentEraseError,  // 17
            BSL_ReadDeviceToFileError,  // 18
            BSL_DataFileMismatch,       // 19
            BSL_FirmwareRestartError,   // 20
            DiscontinuedGroup,          // 21
            DiscontinuedPattern,        // 22
            EmptyGroup,                 // 23
            EmptyPattern,               // 24
            FirstPatternNotUse,         // 25
            TypeDifference,             // 26         
            Exception = -9999,
        }

    }
}
