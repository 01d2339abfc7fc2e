using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A settings screen: it edits the clones of IrrigationViewModel, starting from the device's values.
    /// Confirm copies the clones back and sends the parameters to the controller while ExibirCarregamento
    /// shows; back drops the edits. A screen opened over another one keeps that one's pending edits.
    /// </summary>
    public abstract class ModeloDeConfiguracao<TEntrada> : ModeloApresentacao<TEntrada, Void>
    {
        /// <summary>
        /// The clone's parameters when this screen opened over another settings screen: it keeps that
        /// screen's pending edits, and confirm and back touch only its own.
        /// </summary>
        private ParametrosDoDispositivo parametrosAoAbrir;

        protected ModeloDeConfiguracao(IrrigationViewModel irrigationViewModel)
        {
            IrrigationViewModel = irrigationViewModel;
            BtnConfirmar = new Command(async () => await ConfirmarAsync());
        }

        public IrrigationViewModel IrrigationViewModel { get; }

        public ICommand BtnConfirmar { get; }

        protected override void OnStart()
        {
            if (IrrigationViewModel.TelasDeEdicaoAbertas++ == 0)
                IrrigationViewModel.DescartarEdicao();
            else
                parametrosAoAbrir = Copia(IrrigationViewModel.DispControlandoClone.Parametros);
        }

        public override Task VoltarComBackButtonPressAsync(Void resultado)
        {
            if (parametrosAoAbrir == null)
                IrrigationViewModel.DescartarEdicao();
            else
                IrrigationViewModel.DispControlandoClone.Parametros.CopiarDe(parametrosAoAbrir);
            return Fechar();
        }

        private async Task ConfirmarAsync()
        {
            ExibirCarregamento = true;
            try
            {
                if (parametrosAoAbrir == null)
                    await IrrigationViewModel.ConfirmarEdicaoAsync();
                else
                    await IrrigationViewModel.ConfirmarEdicaoAsync(parametrosAoAbrir);
            }
            finally
            {
                ExibirCarregamento = false;
            }
            await Fechar();
        }

        private Task Fechar()
        {
            IrrigationViewModel.TelasDeEdicaoAbertas--;
            parametrosAoAbrir = null;
            return Finish(Void.Value);
        }

        private static ParametrosDoDispositivo Copia(ParametrosDoDispositivo parametros)
        {
            var copia = new ParametrosDoDispositivo();
            copia.CopiarDe(parametros);
            return copia;
        }
    }

    /// <summary>A settings screen that takes no input.</summary>
    public abstract class ModeloDeConfiguracao : ModeloDeConfiguracao<Void>
    {
        protected ModeloDeConfiguracao(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
