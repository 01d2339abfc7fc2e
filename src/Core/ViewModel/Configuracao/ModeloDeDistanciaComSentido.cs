using System;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A distance in metres that the page shows as its magnitude, with a forward/backward choice that
    /// gives its sign (ahead positive, behind negative). The choice starts from the sign of the device's value.
    /// </summary>
    public abstract class ModeloDeDistanciaComSentido : ModeloDeConfiguracao
    {
        private bool paraTras;

        protected ModeloDeDistanciaComSentido(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }

        /// <summary>The signed distance in the clone's parameters.</summary>
        protected abstract double Distancia { get; set; }

        protected bool ParaTras
        {
            get => paraTras;
            set
            {
                paraTras = value;
                DefinirMagnitude(Distancia);
            }
        }

        protected ParametrosDoDispositivo Parametros => IrrigationViewModel.DispControlandoClone.Parametros;

        /// <summary>Raises PropertyChanged for the page's names of the distance and of the choice.</summary>
        protected abstract void AvisarMudanca();

        protected void DefinirMagnitude(double valor)
        {
            Distancia = paraTras ? -Math.Abs(valor) : Math.Abs(valor);
            AvisarMudanca();
        }

        protected override void OnStart()
        {
            base.OnStart();
            paraTras = Distancia < 0;
            AvisarMudanca();
        }
    }
}
