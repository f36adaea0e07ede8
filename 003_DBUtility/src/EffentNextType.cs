/*
 * Declares a five-member enumeration with implicitly numbered values.
 */
namespace DBUtility
{
    public enum EffentNextType
    {
        /// <summary>
        /// None is 0, so it is the default value.
        /// </summary>
        None, WhenHaveContine, WhenNoHaveContine, ExcuteEffectRows, SolicitationEvent
    }

}
