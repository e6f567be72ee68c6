/*
 * Result codes run from 100 for success up to 108, one consecutive value per failure kind.
 */
namespace model
{
    //API接口编码
    public enum HttpErrorCodeEnum
    {
        success = 100,
        fail = 101,
        verifyFail = 102,
        paramsMissing = 103,
        sessionError = 104,
        systemError = 105,
        cmdError = 106,
        userAlreadyExitx = 107,
        noData = 108
    }
}
