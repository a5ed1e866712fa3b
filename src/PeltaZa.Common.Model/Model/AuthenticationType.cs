/*
 * Two authentication modes; UserPassword is 0 and the default value.
 */
namespace PeltaZa.Common.Model.Model
{
    public enum AuthenticationType
    {
        UserPassword,

        ApiKey
    }
}
