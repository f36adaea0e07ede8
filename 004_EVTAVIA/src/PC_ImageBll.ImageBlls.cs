using System;

namespace EVTAVIA
{
    // The claim pictures (documents, others, survey, check): their tables and columns are not read anywhere in the code.
    public partial class PC_ImageDocBll
    {
        public string GetImageDocMaxCode(string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageDocBll.GetImageDocMaxCode is not part of this source."); }
        public int Add(string claimId, byte[] image, string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageDocBll.Add is not part of this source."); }
    }

    public partial class PC_ImageOtherBll
    {
        public string GetImageOtherMaxCode(string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageOtherBll.GetImageOtherMaxCode is not part of this source."); }
        public int Add(string claimId, byte[] image, string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageOtherBll.Add is not part of this source."); }
    }

    public partial class PC_ImageSurBll
    {
        public string GetImageSurMaxCode(string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageSurBll.GetImageSurMaxCode is not part of this source."); }
        public int Add(string claimId, byte[] image, string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageSurBll.Add is not part of this source."); }
    }

    public partial class PC_ImageCheckBll
    {
        public string GetImageCheckMaxCode(string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageCheckBll.GetImageCheckMaxCode is not part of this source."); }
        public int Add(string claimId, byte[] image, string adminId) { throw new Support.HiddenLiteralException("The query of PC_ImageCheckBll.Add is not part of this source."); }
    }

    /// <summary>Session keys of the uploads.</summary>
    public static partial class CustomConst
    {
        /// <summary>
        /// The session key is the same text as the constant's name.
        /// </summary>
        public const string ADMINID = "ADMINID";
    }

    public static partial class CommonMethod
    {
        /// <summary>
        /// Only the top-level message is kept: inner exceptions and the stack trace are lost. A
        /// null ex throws NullReferenceException.
        /// </summary>
        public static string GetExceptionMsg(Exception ex) { return ex.Message; }
    }

    public static partial class TextHelper
    {
        /// <summary>
        /// Gives the same text as CommonMethod.GetExceptionMsg.
        /// </summary>
        public static string GetErrorMsg(Exception ex) { return ex.Message; }
    }
}
