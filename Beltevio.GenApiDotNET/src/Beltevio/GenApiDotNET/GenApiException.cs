/*
 * Exception types that carry extra error details in the exception's Data dictionary and its
 * HResult field. Accessors read these back: the source file name from the "FileName" key, the
 * function name from "FunctionName", and the error code from HResult or the "HRESULT" entry.
 */
using System;

namespace Beltevio.GenApiDotNET
{
    public partial class GenericException : Exception
    {
        public GenericException(string message)
            : base(message)
        {

        }

        public string Description
        {
            get
            {
                return this.Message;
            }
        }

        public string SourceFileName
        {
            get
            {
                if (this.Data.Contains("FileName"))
                {
                    return (string)this.Data["FileName"];
                }

                // A missing "FileName" entry yields an empty string, not null.
                return "";
            }
        }
    }

    public class CStGenTLErrorException : GenericException
    {
        public CStGenTLErrorException(int gcError, string functionName, string message, string fileName, int line)
            : base(message, fileName, line)
        {
            // The error code is stored in HResult, and GetError returns it unchanged.
            this.HResult = gcError;
            this.Data.Add("FunctionName", functionName);
        }

        public int GetError()
        {
            return this.HResult;
        }

        public string FunctionName
        {
            get
            {
                return (string)this.Data["FunctionName"];
            }
        }
    }

    public partial class CStWin32ErrorException : GenericException
    {

        public uint GetError()
        {
            return (uint)this.Data["HRESULT"];
        }
    }
}
