/*
 * Declares the bindable settings for a captioned text input whose visuals come entirely from a
 * style keyed on this type. Each CLR property only forwards to its dependency property through
 * GetValue and SetValue, so bindings, styles and code all see the same value. The control has no
 * logic of its own; what each setting does depends on the template.
 */
using System.Windows;
using System.Windows.Controls;

namespace GallaTor.UI.Wpf.Controls
{
    public class LabeledTextBox : Control
    {
        /// <summary>
        /// Defaults to an empty string rather than null, as do Caption and Hint.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(LabeledTextBox), new PropertyMetadata(string.Empty));        

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(LabeledTextBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to Center. The value is only stored here, and placing the caption is left to
        /// the template.
        /// </summary>
        public static readonly DependencyProperty CaptionVerticalAlignmentProperty =
            DependencyProperty.Register("CaptionVerticalAlignment", typeof(VerticalAlignment), typeof(LabeledTextBox), new PropertyMetadata(VerticalAlignment.Center));

        public static readonly DependencyProperty HasOutlinedTextFieldProperty =
            DependencyProperty.Register("HasOutlinedTextField", typeof(bool), typeof(LabeledTextBox), new PropertyMetadata(false));
             
        /// <summary>
        /// Stored as an int with default 0.
        /// </summary>
        public static readonly DependencyProperty TextFieldCornerRadiusProperty =
            DependencyProperty.Register("TextFieldCornerRadius", typeof(int), typeof(LabeledTextBox), new PropertyMetadata(0));

        public static readonly DependencyProperty HintProperty =
            DependencyProperty.Register("Hint", typeof(string), typeof(LabeledTextBox), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty HintIsFloatingProperty =
            DependencyProperty.Register("HintIsFloating", typeof(bool), typeof(LabeledTextBox), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to false. The control only exposes this flag and does not block editing itself.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(LabeledTextBox), new PropertyMetadata(false));

        public LabeledTextBox()
        {
        }
        
        /// <summary>
        /// Without this override, WPF would use the style for the base Control type, and this
        /// control would have no template of its own.
        /// </summary>
        static LabeledTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LabeledTextBox), new FrameworkPropertyMetadata(typeof(LabeledTextBox)));
        }

        public string Text
        {
            // The casts match the types registered above, because SetValue throws on a value of
            // another type.
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public VerticalAlignment CaptionVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(CaptionVerticalAlignmentProperty); }
            set { SetValue(CaptionVerticalAlignmentProperty, value); }
        }

        public bool HasOutlinedTextField
        {
            get { return (bool)GetValue(HasOutlinedTextFieldProperty); }
            set { SetValue(HasOutlinedTextFieldProperty, value); }
        }

        public int TextFieldCornerRadius
        {
            get { return (int)GetValue(TextFieldCornerRadiusProperty); }
            set { SetValue(TextFieldCornerRadiusProperty, value); }
        }

        public string Hint
        {
            get { return (string)GetValue(HintProperty); }
            set { SetValue(HintProperty, value); }
        }

        public bool HintIsFloating
        {
            get { return (bool)GetValue(HintIsFloatingProperty); }
            set { SetValue(HintIsFloatingProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

    }
}
