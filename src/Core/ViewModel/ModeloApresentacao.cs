using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel
{
    public abstract class ModeloApresentacao<TIn, TOut> : PresentationModelBase<TIn, TOut>
    {
        private bool exibirCarregamento;

        protected ModeloApresentacao()
        {
            BtnVoltar = new Command(async () => await VoltarComBackButtonPressAsync(default));
        }

        public ICommand BtnVoltar { get; }

        public bool ExibirCarregamento { get => exibirCarregamento; set => SetProperty(ref exibirCarregamento, value); }

        /// <summary>The back button, the header's back and a tap on a pop-up's background finish the screen with this value.</summary>
        public virtual Task VoltarComBackButtonPressAsync(TOut resultado) => Finish(resultado);

        /// <summary>Runs another screen, with <paramref name="mudarEstado"/> showing Pressionado while it is open.</summary>
        protected async Task<TSaida> AbrirTelaAsync<TModelo, TEntrada, TSaida>(TEntrada entrada, Action<EstadosDoBotao> mudarEstado)
        {
            mudarEstado(EstadosDoBotao.Pressionado);
            try
            {
                return await Context.RunAsync<TModelo, TEntrada, TSaida>(entrada);
            }
            finally
            {
                mudarEstado(EstadosDoBotao.Normal);
            }
        }
    }
}
