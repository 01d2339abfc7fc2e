/*
 * Goals menu with three buttons that open the speed, worked-area and yield goal screens, each with
 * no input and no result. Each button has its own state field, updated by the callback handed to
 * AbrirTelaAsync, so the state converters can colour and label that button. Nothing runs after a
 * screen's await, so this menu reloads nothing when one closes.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The goals menu: each button opens the screen of one goal.</summary>
    public class ConfiguracaoDeMetasViewModel : ModeloApresentacao<Void, Void>
    {
        private EstadosDoBotao estadoConfigurarMetasDeVelocidade;
        private EstadosDoBotao estadoConfigurarMetasDeAreaTrabalhada;
        private EstadosDoBotao estadoConfigurarMetasDeRendimento;

        public ConfiguracaoDeMetasViewModel()
        {
            // Each lambda writes only its own button's state, so opening one goal screen leaves
            // the other two buttons as they were.
            BtnConfigurarMetasDeVelocidade = new Command(async () => await AbrirTelaAsync<ConfigurarMetasDeVelocidadeViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarMetasDeVelocidade = estado));
            BtnConfigurarMetasDeAreaTrabalhada = new Command(async () => await AbrirTelaAsync<ConfigurarMetasDeAreaTrabalhadaViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarMetasDeAreaTrabalhada = estado));
            BtnConfigurarMetasDeRendimento = new Command(async () => await AbrirTelaAsync<ConfigurarMetasDeRendimentoViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarMetasDeRendimento = estado));
        }

        public EstadosDoBotao EstadoConfigurarMetasDeVelocidade { get => estadoConfigurarMetasDeVelocidade; set => SetProperty(ref estadoConfigurarMetasDeVelocidade, value); }

        public EstadosDoBotao EstadoConfigurarMetasDeAreaTrabalhada { get => estadoConfigurarMetasDeAreaTrabalhada; set => SetProperty(ref estadoConfigurarMetasDeAreaTrabalhada, value); }

        public EstadosDoBotao EstadoConfigurarMetasDeRendimento { get => estadoConfigurarMetasDeRendimento; set => SetProperty(ref estadoConfigurarMetasDeRendimento, value); }

        public ICommand BtnConfigurarMetasDeVelocidade { get; }

        public ICommand BtnConfigurarMetasDeAreaTrabalhada { get; }

        public ICommand BtnConfigurarMetasDeRendimento { get; }
    }
}
