/*
 * Supplies one fixed key string as a compile-time constant.
 */
namespace XCaptchaSample.Internal
{
    class Constants
    {
        /// <summary>
        /// As a const, callers embed this value when they compile.
        /// </summary>
        public const string SecretKey = "mySecretKey";
    }
}
