// Stand-in for the tablet platform's prompt dialog (Page.DisplayPromptAsync): as the platform does, it
// takes each prompt that a shown page sends through Xamarin.Forms' messaging, and keeps it open until
// the user (a test, or the example's "responda" line) answers it.
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solribex.Aplicacao.Irrigacao.Host
{
    public static class DialogoDePergunta
    {
        // The message name that Page.DisplayPromptAsync sends in Xamarin.Forms 5.
        private const string Mensagem = "Xamarin.SendPrompt";
        private static readonly object assinante = new object();

        /// <summary>The prompt showing, or null.</summary>
        public static PromptArguments Aberta { get; private set; }

        internal static void Assinar()
            => MessagingCenter.Subscribe<Page, PromptArguments>(assinante, Mensagem, (pagina, pergunta) => Aberta = pergunta);

        /// <summary>Answers the prompt showing with <paramref name="texto"/> (null: cancel).</summary>
        public static void Responder(string texto)
        {
            var pergunta = Aberta ?? throw new InvalidOperationException("No prompt is showing.");
            Aberta = null;
            pergunta.SetResult(texto);
        }
    }
}
