/*
 * Observable model of the device. ObjetoObservavel gives each property a setter that raises
 * PropertyChanged only on a real change, plus a reflective CopiarDe that copies one object of a
 * type into another. ParametrosDoDispositivo holds the controller's settings and raises the
 * derived working width when either of its inputs is set. DispositivoControlando and
 * DispositivoAplicando nest these settings and the goal objects. Nested objects are get-only and
 * created with their owner, so copies go into them instead of replacing them.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel
{
    /// <summary>Base of the device's objects: raises PropertyChanged and copies its values.</summary>
    public abstract class ObjetoObservavel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static Equals boxes both values and handles nulls, so setting the same value again
        /// raises nothing; CallerMemberName fills in the calling property's name. Since float NaN
        /// equals NaN under Equals, repeating NaN is silent too.
        /// </summary>
        protected void Definir<T>(ref T campo, T valor, [CallerMemberName] string nome = null)
        {
            if (Equals(campo, valor))
                return;
            campo = valor;
            OnPropertyChanged(nome);
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string nome = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));

        /// <summary>Copies every settable value of <paramref name="origem"/>, and the values of its objects into this one's.</summary>
        public void CopiarDe(ObjetoObservavel origem)
        {
            // Properties come from this object's runtime type and are read from origem, so origem
            // must be of that type or derive from it, or GetValue throws.
            foreach (var propriedade in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Each write goes through the property's setter, so only values that differ raise
                // PropertyChanged; read-only derived values such as LarguraTotalDeTrabalhoEmMetros
                // are read but then skipped, since they cannot be written.
                var valor = propriedade.GetValue(origem);
                // Nested observable objects are copied into, not replaced, so this object keeps
                // its own instances and anything subscribed to them stays attached; this needs the
                // nested property on this object to be non-null.
                if (valor is ObjetoObservavel objeto)
                    ((ObjetoObservavel)propriedade.GetValue(this)).CopiarDe(objeto);
                else if (propriedade.CanWrite)
                    propriedade.SetValue(this, valor);
            }
        }
    }

    /// <summary>The controller's parameters.</summary>
    public class ParametrosDoDispositivo : ObjetoObservavel
    {
        private string nomeDoProduto = "";
        private int quantidadeDeLinhas;
        private int quantidadeDeValvulasPorLinhas;
        private double distanciaEntreAsValvulasEmCentimetros;
        private double distanciaEntreLinhas;
        private float tempoNoTesteDeCalibracaoPorSegundos;
        private float tempoParaAberturaDaValvulaDoTanqueEmMilissegundos;
        private float tempoParaFechamentoDaValvulaDoTanqueEmMilissegundos;
        private float tempoParaAberturaDaValvulaPorLinhaEmMilissegundos;
        private float tempoParaFechamentoDaValvulaPorLinhaEmMilissegundos;
        private float capacidadeDoTanqueEmLitros;
        private float capacidadePresenteNoTanqueEmLitros;
        private float nivelDeAlarmeEmPorcentagem;
        private float velocidadeMaxima;
        private double raioDeIrrigacaoEmCentimetro;
        private float volumePorPlantaEmLitros;
        private double deslocamentoDaLinhaCentralEmMetros;
        private double distanciaEntreGpsEaIrrigacaoEmMetros;

        public string NomeDoProduto { get => nomeDoProduto; set => Definir(ref nomeDoProduto, value); }

        public int QuantidadeDeLinhas
        {
            get => quantidadeDeLinhas;
            // The width depends on this count, so its change is raised after Definir, even when
            // the count itself did not change.
            set { Definir(ref quantidadeDeLinhas, value); OnPropertyChanged(nameof(LarguraTotalDeTrabalhoEmMetros)); }
        }

        public int QuantidadeDeValvulasPorLinhas { get => quantidadeDeValvulasPorLinhas; set => Definir(ref quantidadeDeValvulasPorLinhas, value); }

        public double DistanciaEntreAsValvulasEmCentimetros { get => distanciaEntreAsValvulasEmCentimetros; set => Definir(ref distanciaEntreAsValvulasEmCentimetros, value); }

        public double DistanciaEntreLinhas
        {
            get => distanciaEntreLinhas;
            // The same holds for the spacing: e.g. 6 lines at 0.5 give a working width of 3.0, and
            // setting either value raises the width's change.
            set { Definir(ref distanciaEntreLinhas, value); OnPropertyChanged(nameof(LarguraTotalDeTrabalhoEmMetros)); }
        }

        /// <summary>The working width: one line spacing for each line.</summary>
        public double LarguraTotalDeTrabalhoEmMetros => QuantidadeDeLinhas * DistanciaEntreLinhas;

        public float TempoNoTesteDeCalibracaoPorSegundos { get => tempoNoTesteDeCalibracaoPorSegundos; set => Definir(ref tempoNoTesteDeCalibracaoPorSegundos, value); }

        public float TempoParaAberturaDaValvulaDoTanqueEmMilissegundos { get => tempoParaAberturaDaValvulaDoTanqueEmMilissegundos; set => Definir(ref tempoParaAberturaDaValvulaDoTanqueEmMilissegundos, value); }

        public float TempoParaFechamentoDaValvulaDoTanqueEmMilissegundos { get => tempoParaFechamentoDaValvulaDoTanqueEmMilissegundos; set => Definir(ref tempoParaFechamentoDaValvulaDoTanqueEmMilissegundos, value); }

        public float TempoParaAberturaDaValvulaPorLinhaEmMilissegundos { get => tempoParaAberturaDaValvulaPorLinhaEmMilissegundos; set => Definir(ref tempoParaAberturaDaValvulaPorLinhaEmMilissegundos, value); }

        public float TempoParaFechamentoDaValvulaPorLinhaEmMilissegundos { get => tempoParaFechamentoDaValvulaPorLinhaEmMilissegundos; set => Definir(ref tempoParaFechamentoDaValvulaPorLinhaEmMilissegundos, value); }

        /// <summary>
        /// No setter here checks ranges: a negative capacity, a present amount above capacity or an
        /// alarm level over 100 are stored as given.
        /// </summary>
        public float CapacidadeDoTanqueEmLitros { get => capacidadeDoTanqueEmLitros; set => Definir(ref capacidadeDoTanqueEmLitros, value); }

        public float CapacidadePresenteNoTanqueEmLitros { get => capacidadePresenteNoTanqueEmLitros; set => Definir(ref capacidadePresenteNoTanqueEmLitros, value); }

        public float NivelDeAlarmeEmPorcentagem { get => nivelDeAlarmeEmPorcentagem; set => Definir(ref nivelDeAlarmeEmPorcentagem, value); }

        public float VelocidadeMaxima { get => velocidadeMaxima; set => Definir(ref velocidadeMaxima, value); }

        public double RaioDeIrrigacaoEmCentimetro { get => raioDeIrrigacaoEmCentimetro; set => Definir(ref raioDeIrrigacaoEmCentimetro, value); }

        public float VolumePorPlantaEmLitros { get => volumePorPlantaEmLitros; set => Definir(ref volumePorPlantaEmLitros, value); }

        /// <summary>
        /// Holds the signed value that the central line offset screen reads and writes through its
        /// Distancia override.
        /// </summary>
        public double DeslocamentoDaLinhaCentralEmMetros { get => deslocamentoDaLinhaCentralEmMetros; set => Definir(ref deslocamentoDaLinhaCentralEmMetros, value); }

        public double DistanciaEntreGpsEaIrrigacaoEmMetros { get => distanciaEntreGpsEaIrrigacaoEmMetros; set => Definir(ref distanciaEntreGpsEaIrrigacaoEmMetros, value); }
    }

    /// <summary>The device under control: its parameters.</summary>
    public class DispositivoControlando : ObjetoObservavel
    {
        /// <summary>
        /// Get-only and created with its owner, so NodoIrrigacaoViewModel's subscription and
        /// CopiarDe both keep working on the same instance.
        /// </summary>
        public ParametrosDoDispositivo Parametros { get; } = new ParametrosDoDispositivo();
    }

    /// <summary>A goal: its minimum, maximum and allowed deviation.</summary>
    public class Meta : ObjetoObservavel
    {
        private float minimo;
        private float maximo;
        private float desvio;

        /// <summary>
        /// Nothing keeps Minimo at or below Maximo, or Desvio non-negative.
        /// </summary>
        public float Minimo { get => minimo; set => Definir(ref minimo, value); }

        public float Maximo { get => maximo; set => Definir(ref maximo, value); }

        public float Desvio { get => desvio; set => Definir(ref desvio, value); }
    }

    public class MetasSensor : ObjetoObservavel
    {
        public Meta Velocidade { get; } = new Meta();
    }

    public class MetasIndicador : ObjetoObservavel
    {
        public Meta Rendimento { get; } = new Meta();

        public Meta AreaTrabalhada { get; } = new Meta();
    }

    /// <summary>The device's goals while it applies.</summary>
    public class DispositivoAplicando : ObjetoObservavel
    {
        /// <summary>
        /// Both goal groups are created once with the device and have no setter, so CopiarDe copies
        /// into them and never replaces them.
        /// </summary>
        public MetasSensor MetasSensor { get; } = new MetasSensor();

        public MetasIndicador MetasIndicador { get; } = new MetasIndicador();
    }
}
