using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;

using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;

namespace WPF_CodeEditor
{
    /// <summary>
    /// Interaction logic for CodeEditor.xaml
    /// </summary>
    public partial class CodeEditor : UserControl
    {
        public CodeEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the dark C# highlighting, shipped as a resource, once, before any lookup.
        /// </summary>
        static CodeEditor()
        {
            using (XmlReader reader = XmlReader.Create(typeof(CodeEditor).Assembly.GetManifestResourceStream("WPF_CodeEditor.CSharp-Dark.xshd")))
                HighlightingManager.Instance.RegisterHighlighting("C#-Dark", new string[0], HighlightingLoader.Load(reader, HighlightingManager.Instance));
        }

        /// <summary>
        /// Öffentliches Feld zur Eingabe von externem Text
        /// </summary>
        public String Text
        {
            get { return textEditor1.Text; }
            set { textEditor1.Text = value; }
        }

        /// <summary>
        /// Suche in der Textbox nach Änderungen auf dem MausRad (Übergeordnet) bei ctrl gedrückt
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            // The base call runs first, so the wheel also keeps its normal effect while Ctrl is
            // held.
            base.OnPreviewMouseWheel(e);
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // Each wheel notch changes zoom by 0.15, e.g. 1.0 becomes 1.15 up or 0.85 down,
                // whatever the delta's size.
                double add = (e.Delta > 0) ? 0.15 : -0.15;

                if (textEditor1.TextArea.LayoutTransform is ScaleTransform)
                {
                    add = add + (textEditor1.TextArea.LayoutTransform as ScaleTransform).ScaleX;
                }
                else
                {
                    // With no ScaleTransform yet, the current zoom counts as 1.
                    add = add + 1;
                }
                ChangeSize(add);
            }
        }

        /// <summary>
        /// Scales the text area only, not the slider row. Scales at or below 0.1 or at or above 3
        /// are not applied to the transform, yet the slider is still set to them.
        /// </summary>
        private void ChangeSize(double scale)
        {
            // If same scale, do nothing
            if ((textEditor1.TextArea.LayoutTransform as ScaleTransform)?.ScaleX == scale)
            {
                return;
            }

            // true if new scale is valid, false elsewise
            if (scale > 0.1 && scale < 3)
            {
                textEditor1.TextArea.LayoutTransform = new ScaleTransform(scale, scale);
            }
            // Setting the slider raises slider_size_ValueChanged, which calls back here; the
            // equal-scale check above ends that round trip.
            if (slider_size.Value != scale)
            {
                slider_size.Value = scale;
            }
        }
        private void slider_size_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ChangeSize(slider_size.Value);
        }

        private void buildFolder()
        {
            // Folding
            FoldingManager foldingManager = FoldingManager.Install(textEditor1.TextArea);
            var foldingStrategy = new AvalonEdit.Sample.BraceFoldingStrategy();
            if (foldingStrategy != null)
            {
                if (foldingManager == null)
                    foldingManager = FoldingManager.Install(textEditor1.TextArea);
                foldingStrategy.UpdateFoldings(foldingManager, textEditor1.Document);
            }
            else
            {
                if (foldingManager != null)
                {
                    FoldingManager.Uninstall(foldingManager);
                    foldingManager = null;
                }
            }

            // Folds are rebuilt over the whole document on every text change.
            textEditor1.TextChanged +=
                delegate
                {
                    foldingStrategy.UpdateFoldings(foldingManager, textEditor1.Document);
                };
        }

        /// <summary>
        /// Folding is set up on the first Loaded, after the text area exists. The manager and
        /// handler stay with the text area, so a later Loaded (the control moved) adds no others.
        /// </summary>
        private void textEditor1_Loaded(object sender, RoutedEventArgs e)
        {
            textEditor1.Loaded -= textEditor1_Loaded;
            buildFolder();
        }

        public void MakeTextDark()
        {
            // "C#-Dark" is registered by the static constructor.
            textEditor1.SyntaxHighlighting = ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.GetDefinition("C#-Dark");
            textEditor1.Background = new SolidColorBrush(Colors.Black);
            textEditor1.Foreground = new SolidColorBrush(Colors.White);
        }

        public void MakeTextLight()
        {
            textEditor1.SyntaxHighlighting = ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.GetDefinition("C#");
            textEditor1.Background = new SolidColorBrush(Colors.White);
            textEditor1.Foreground = new SolidColorBrush(Colors.Black);
        }
    }
}
