// Stand-in for System.Windows.Interactivity's Behavior<T>, which no package serves here.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// Attaches to one element, which the derived behavior reaches as AssociatedObject.
    /// </summary>
    public abstract class Behavior<T> where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            this.AssociatedObject = (T)dependencyObject;
            this.OnAttached();
        }

        public void Detach()
        {
            this.OnDetaching();
            this.AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
