// Stand-in for the layout library's image control: shows an embedded resource given by its id,
// read from the assembly whose name starts the id.
using System;
using System.Linq;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ImageSolribex : ContentView
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(string), typeof(ImageSolribex), propertyChanged: Carregar);

        public static readonly BindableProperty SourcePathProperty = BindableProperty.Create(nameof(SourcePath), typeof(string), typeof(ImageSolribex), propertyChanged: Carregar);

        private readonly Image imagem = new Image();

        public ImageSolribex() => Content = imagem;

        public string Source { get => (string)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

        public string SourcePath { get => (string)GetValue(SourcePathProperty); set => SetValue(SourcePathProperty, value); }

        private static void Carregar(BindableObject bindable, object oldValue, object newValue)
        {
            var id = newValue as string;
            var assembly = id == null ? null : AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => id.StartsWith(a.GetName().Name + ".", StringComparison.Ordinal) && a.GetManifestResourceInfo(id) != null);
            ((ImageSolribex)bindable).imagem.Source = assembly == null ? null : ImageSource.FromResource(id, assembly);
        }
    }
}
