using System.ComponentModel;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Control helpers: Clone makes a new control of the same type with the same browsable
    /// property values as the template (its events and children are not copied).
    /// </summary>
    public static class ControlExtensions
    {
        public static T Clone<T>(this T controlToClone) where T : Control, new()
        {
            T instance = new T();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(controlToClone))
            {
                if (property.IsReadOnly || !property.IsBrowsable || property.Name == "Parent" || property.Name == "WindowTarget")
                    continue;
                property.SetValue(instance, property.GetValue(controlToClone));
            }
            return instance;
        }
    }
}
