using System;
using System.ComponentModel;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository.DetalhesReta
{
    /// <summary>An AB line as its file keeps it: its name, when it was created and its offset.</summary>
    public class RetaAB : INotifyPropertyChanged
    {
        private string nomeDaReta;

        public event PropertyChangedEventHandler PropertyChanged;

        public string NomeDaReta
        {
            get => nomeDaReta;
            set
            {
                nomeDaReta = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NomeDaReta)));
            }
        }

        public DateTime DataDeCriacao { get; set; }

        /// <summary>Offset of the line, in metres.</summary>
        public double Deslocamento { get; set; }

        /// <summary>Name of the file that holds the line in the repository's folder; null until it is saved.</summary>
        public string NomeDaArquivoReta { get; set; }
    }
}
