using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Solribex.Mathematics.Model.GeoMapping;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The theoretical dose: edits the volume per plant and the irrigation radius, and exports the
    /// plant map with the dose that each plant takes.
    /// </summary>
    public class DoseTeoricaViewModel : ModeloDeConfiguracao
    {
        public const string NomeDoArquivoExportado = "DoseTeorica.csv";

        private EstadosDoBotao estadoBtnDistanciaEntreLinhas;
        private EstadosDoBotao estadoBtnImportarArquivo;
        private EstadosDoBotao estadoBtnExportarArquivo;

        public DoseTeoricaViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            BtnExportarArquivo = new Command(ExportarArquivo);
            BtnDistanciaEntreLinhas = new Command(async () => await AbrirTelaAsync<ConfigurarDistanciaEntreLinhasViewModel, Void, Void>(Void.Value, estado => EstadoBtnDistanciaEntreLinhas = estado));
        }

        public EstadosDoBotao EstadoBtnDistanciaEntreLinhas { get => estadoBtnDistanciaEntreLinhas; set => SetProperty(ref estadoBtnDistanciaEntreLinhas, value); }

        public EstadosDoBotao EstadoBtnImportarArquivo { get => estadoBtnImportarArquivo; set => SetProperty(ref estadoBtnImportarArquivo, value); }

        public EstadosDoBotao EstadoBtnExportarArquivo { get => estadoBtnExportarArquivo; set => SetProperty(ref estadoBtnExportarArquivo, value); }

        public ICommand BtnDistanciaEntreLinhas { get; }

        public ICommand BtnExportarArquivo { get; }

        /// <summary>The plant map the page has imported (null when none is loaded).</summary>
        public ShapeMap MapaDePlantas { get; set; }

        /// <summary>The file that the last export wrote.</summary>
        public string ArquivoExportado { get; private set; }

        /// <summary>
        /// Writes one line per plant of the map: its position and the volume and radius being edited,
        /// separated by semicolons, numbers with a point.
        /// </summary>
        private void ExportarArquivo()
        {
            var parametros = IrrigationViewModel.DispControlandoClone.Parametros;
            var linhas = new[] { "Planta;X;Y;VolumePorPlantaEmLitros;RaioDeIrrigacaoEmCentimetro" }
                .Concat((MapaDePlantas?.Feicoes ?? Enumerable.Empty<NetTopologySuite.Features.IFeature>()).Select((feicao, i) =>
                    string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3};{4}", i + 1, feicao.Geometry.Centroid.X, feicao.Geometry.Centroid.Y, parametros.VolumePorPlantaEmLitros, parametros.RaioDeIrrigacaoEmCentimetro)));
            ArquivoExportado = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), NomeDoArquivoExportado);
            File.WriteAllLines(ArquivoExportado, linhas);
        }
    }
}
