/*
 * A lookless control that carries any Content value and shows it through a ContentPresenter named
 * "Content" in its template. The static constructor makes WPF look up a default style keyed on
 * this type, and the instance constructor loads a theme dictionary from a pack URI into its own
 * resources. OnApplyTemplate then connects the presenter to Content once the template exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GallaTor.UI.Wpf.Controls
{
    public class BaseUserControl : System.Windows.Controls.Control
    {
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(BaseUserControl), new PropertyMetadata(null));

        static BaseUserControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseUserControl), new FrameworkPropertyMetadata(typeof(BaseUserControl)));
        }

        public BaseUserControl()
        {            
            Resources.Source = new Uri("pack://application:,,,/Lordaren.Windows.Wpf;component/GallaTor/UI/Wpf/MaterialDesign/Themes/Generic.xaml");
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var presenter = GetTemplateChild("Content") as ContentPresenter;
            if (presenter != null) 
            {
                // The binding source is the control itself, so the presenter follows later Content
                // changes. If the template has no part named "Content", nothing is shown.
                presenter.SetBinding(ContentPresenter.ContentProperty, new Binding("Content"){ Source = this});        
            }
        }
    }
}
