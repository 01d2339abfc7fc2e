// Stand-in for the tablet's Xamarin.Forms platform (there is no renderer on these machines): the
// platform services that Xamarin.Forms needs to run headless, with a timer that really ticks, the
// system resources, and a rough text measure so that pages can be laid out.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solribex.Aplicacao.Irrigacao.Host
{
    public class PlataformaSemTela : IPlatformServices
    {
        private static bool iniciada;

        /// <summary>Sets the platform up once per process, as the tablet's Forms.Init does, on the tablet's pt-BR locale.</summary>
        public static void Iniciar()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            if (iniciada)
                return;
            iniciada = true;
            Device.Info = new InformacaoDoDispositivo();
            Device.PlatformServices = new PlataformaSemTela();
            DependencyService.Register<RecursosDoSistema>();
            DialogoDePergunta.Assinar();
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "Headless";

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new Relogio();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("No network on the headless platform.");

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage on the headless platform.");

        public void OpenUriAction(Uri uri) => throw new NotSupportedException("No browser on the headless platform.");

        public void QuitApplication()
        {
        }

        /// <summary>Calls <paramref name="callback"/> every <paramref name="interval"/> until it returns false.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }, null, interval, Timeout.InfiniteTimeSpan);
        }

        /// <summary>A text is measured as half its font size wide per character, a line as its font size and a fifth.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var tamanho = view is Label label ? TamanhoDoTexto(label.FormattedText?.ToString() ?? label.Text, label.FontSize)
                : view is Entry entry ? TamanhoDoTexto(entry.Text ?? entry.Placeholder, entry.FontSize)
                : new Size(40, 40);
            return new SizeRequest(tamanho);
        }

        private static Size TamanhoDoTexto(string texto, double fonte)
        {
            fonte = fonte > 0 ? fonte : 14;
            return new Size((texto ?? "").Length * fonte / 2, fonte * 1.2);
        }

        private class InformacaoDoDispositivo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1280, 800);

            public override Size ScaledScreenSize => PixelScreenSize;

            public override double ScalingFactor => 1;
        }

        private class Relogio : Ticker
        {
            private Timer timer;

            protected override void EnableTimer() => timer = new Timer(_ => SendSignals(), null, 0, 16);

            protected override void DisableTimer() => timer?.Dispose();
        }

        private class RecursosDoSistema : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
