// Stand-ins for small outside types that the app names: the login session that its host hands
// in, the drawing library's screen factory (passed through, never used by these screens), and
// the argument checks.
using System;

namespace Solribex.Aplicacao.Login.Aplicacao.Login
{
    public class SessaoUsuario
    {
    }
}

namespace Solribex.Drawing.Application.Screens.SinglePrecision
{
    public class SinglePrecisionScreenFactory
    {
    }
}

namespace Solribex.Validation
{
    public static class Requires
    {
        public static T NotNull<T>(T value, string paramName) where T : class
            => value ?? throw new ArgumentNullException(paramName);
    }
}
