/*
 * Code-behind for a page bound to a DoseTeoricaViewModel. The presenter calls and the back button
 * are passed on to that view model. The page's own work is the plant map: it asks for a .shp file
 * and then a .dbf file, parses the pair into a ShapeMap, draws it in the map control and stores it
 * in the view model. The button state tracks each outcome.
 */
using System;
using System.IO;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Mathematics.Infrastructure.Shapefile;
using Solribex.Mathematics.Model.GeoMapping;
using Xamarin.Essentials;
using System.Threading.Tasks;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, Void, Void>
    {
        public DoseTeoricaViewModel ModeloApresentacao { get; }

        public DoseTeorica(DoseTeoricaViewModel doseTeoricaViewModel) 
        {
            // The view model becomes the binding context before InitializeComponent, so the XAML
            // bindings already have it when the controls are built.
            BindingContext = ModeloApresentacao = doseTeoricaViewModel;

            InitializeComponent();
        }

        public void Dispose() { }

        #region [PRESENTER HANDLE]

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited. Returning true marks the press as handled, so the
            // view model's method decides what happens next.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            return true;
        }

        #endregion

        #region Mapa
        private async void ImportarShape(object sender, EventArgs e)
        {
            // The old map is cleared before picking. If either picker returns null, for example
            // when the user cancels, the map stays empty and the button state is left unchanged.
            ShapeUIMapaPlantas.Clear();
            ModeloApresentacao.MapaDePlantas = null;

            try
            {
                // The two pickers run in order, .shp and then .dbf, and both files are needed
                // before anything is parsed.
                var resultShape = await FilePicker.PickAsync(new PickOptions { PickerTitle = "Selecione um Arquivo .shp" }).WithSync();
                var resultAttributes = await FilePicker.PickAsync(new PickOptions { PickerTitle = "Selecione um Arquivo .dbf" }).WithSync();

                if (resultShape != null && resultAttributes != null)
                {
                    // Both streams are disposed when the if block ends. That is after
                    // CarregarShape has finished reading them, because it is synchronous.
                    using var streamShape = await resultShape.OpenReadAsync().WithSync();
                    using var streamAttributes = await resultAttributes.OpenReadAsync().WithSync();

                    CarregarShape(streamShape, streamAttributes);
                }
            }
            catch (Exception)
            {
                // The device has no file picker, or a picked file cannot be opened.
                ModeloApresentacao.EstadoBtnImportarArquivo = EstadosDoBotao.Erro;
            }
        }

        /// <summary>
        /// Shows the plant map read from the two streams that the pickers opened. The button ends
        /// Erro, with no map, when they do not read as a shapefile.
        /// </summary>
        public void CarregarShape(Stream streamShape, Stream streamAttributes)
        {
            ModeloApresentacao.EstadoBtnImportarArquivo = EstadosDoBotao.Pressionado;
            try
            {
                ShapeMap shapeMap = ShapefileParser.ReadShapeFile(streamShape, streamAttributes);
                ShapeUIMapaPlantas.LoadShapefile(shapeMap);
                // The view model only gets the map after the control has loaded it without
                // throwing.
                ModeloApresentacao.MapaDePlantas = shapeMap;
                ShapeUIMapaPlantas.Centralize();
                ModeloApresentacao.EstadoBtnImportarArquivo = EstadosDoBotao.Normal;
            }
            catch (Exception)
            {
                // The control and the view model are both reset, so neither keeps a half-loaded
                // map.
                ShapeUIMapaPlantas.Clear();
                ModeloApresentacao.MapaDePlantas = null;
                ModeloApresentacao.EstadoBtnImportarArquivo = EstadosDoBotao.Erro;
            }
        }

        /// <summary>
        /// These three handlers pass the buttons straight to the map control.
        /// </summary>
        private void ZoomIn(object sender, EventArgs e)
        {
            ShapeUIMapaPlantas.ZoomIn();
        }

        private void ZoomOut(object sender, EventArgs e)
        {
            ShapeUIMapaPlantas.ZoomOut();
        }

        private void Centralize(object sender, EventArgs e)
        {
            ShapeUIMapaPlantas.Centralize();
        }
        #endregion
    }
}
