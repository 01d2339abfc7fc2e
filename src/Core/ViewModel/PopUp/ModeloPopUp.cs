using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    /// <summary>A menu pop-up: each of its buttons closes it and opens a screen.</summary>
    public abstract class ModeloPopUp<TIn> : ModeloApresentacao<TIn, Void>
    {
        /// <summary>
        /// A button that closes the pop-up and runs the screen of <typeparamref name="TModelo"/> with the
        /// input that <paramref name="entrada"/> gives, its state Pressionado while the screen is open.
        /// </summary>
        protected ICommand ComandoDeTela<TModelo, TEntrada, TSaida>(Func<TEntrada> entrada, Action<EstadosDoBotao> mudarEstado)
            => new Command(async () =>
            {
                var valor = entrada();
                await Finish(Void.Value);
                await AbrirTelaAsync<TModelo, TEntrada, TSaida>(valor, mudarEstado);
            });
    }
}
