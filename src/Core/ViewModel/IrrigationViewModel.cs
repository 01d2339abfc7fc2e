using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel
{
    /// <summary>
    /// The app's shared state: the controller's parameters as the app knows them and its goals, each
    /// with an editable clone that a settings screen binds.
    /// </summary>
    public class IrrigationViewModel : ObjetoObservavel
    {
        private readonly IControladorIrrigacao controlador;
        private DispositivoControlando dispControlandoClone;
        private DispositivoAplicando dispositivoAplicandoClone;

        public IrrigationViewModel(IControladorIrrigacao controlador)
        {
            this.controlador = controlador;
            DispControlando.Parametros.CopiarDe(controlador.Parametros);
            DispControlando.Parametros.PropertyChanged += AoMudarParametro;
            DescartarEdicao();
        }

        public DispositivoControlando DispControlando { get; } = new DispositivoControlando();

        public DispositivoControlando DispControlandoClone { get => dispControlandoClone; private set => Definir(ref dispControlandoClone, value); }

        public DispositivoAplicando DispositivoAplicando { get; } = new DispositivoAplicando();

        public DispositivoAplicando DispositivoAplicandoClone { get => dispositivoAplicandoClone; private set => Definir(ref dispositivoAplicandoClone, value); }

        /// <summary>How many settings screens are open, one over the other.</summary>
        internal int TelasDeEdicaoAbertas { get; set; }

        /// <summary>How full the tank is, from 0 to 100.</summary>
        public double PorcentagemAtualTanque
        {
            get
            {
                var parametros = DispControlando.Parametros;
                return parametros.CapacidadeDoTanqueEmLitros > 0 ? 100.0 * parametros.CapacidadePresenteNoTanqueEmLitros / parametros.CapacidadeDoTanqueEmLitros : 0;
            }
        }

        /// <summary>Copies the clones into the device and its goals, and sends the parameters to the controller.</summary>
        public async Task ConfirmarEdicaoAsync()
        {
            DispControlando.CopiarDe(DispControlandoClone);
            DispositivoAplicando.CopiarDe(DispositivoAplicandoClone);
            await controlador.EnviarParametrosAsync(DispControlando.Parametros);
        }

        /// <summary>
        /// Keeps only the edits made since <paramref name="antes"/>, the clone's parameters when a settings
        /// screen opened over another one: they go to the device and the controller, the other screen's
        /// pending edits stay in the clone.
        /// </summary>
        public async Task ConfirmarEdicaoAsync(ParametrosDoDispositivo antes)
        {
            var clone = DispControlandoClone.Parametros;
            foreach (var propriedade in typeof(ParametrosDoDispositivo).GetProperties().Where(p => p.CanWrite))
                if (!Equals(propriedade.GetValue(clone), propriedade.GetValue(antes)))
                    propriedade.SetValue(DispControlando.Parametros, propriedade.GetValue(clone));
            await controlador.EnviarParametrosAsync(DispControlando.Parametros);
        }

        /// <summary>Drops the edits: the clones start again from the device and its goals.</summary>
        public void DescartarEdicao()
        {
            var clone = new DispositivoControlando();
            clone.CopiarDe(DispControlando);
            DispControlandoClone = clone;
            var metas = new DispositivoAplicando();
            metas.CopiarDe(DispositivoAplicando);
            DispositivoAplicandoClone = metas;
        }

        private void AoMudarParametro(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ParametrosDoDispositivo.CapacidadeDoTanqueEmLitros) || e.PropertyName == nameof(ParametrosDoDispositivo.CapacidadePresenteNoTanqueEmLitros))
                OnPropertyChanged(nameof(PorcentagemAtualTanque));
        }
    }
}
