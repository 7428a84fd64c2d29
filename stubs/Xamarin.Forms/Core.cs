// Stand-in for Xamarin.Forms (not served here): bindable objects, elements, bindings and data templates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
	public delegate void BindingPropertyChangedDelegate (BindableObject bindable, object oldValue, object newValue);

	public class BindableProperty
	{
		public string PropertyName { get; private set; }
		public Type ReturnType { get; private set; }
		public Type DeclaringType { get; private set; }
		public object DefaultValue { get; private set; }
		/// <summary>
		/// The default binding mode is stored, but nothing here reads it, so a TwoWay binding never
		/// writes back to its source as it would in Xamarin.Forms.
		/// </summary>
		public BindingMode DefaultBindingMode { get; private set; }
		internal BindingPropertyChangedDelegate PropertyChanged;

		public static BindableProperty Create (string propertyName, Type returnType, Type declaringType, object defaultValue = null,
			BindingMode defaultBindingMode = BindingMode.OneWay, BindingPropertyChangedDelegate propertyChanged = null)
		{
			if (defaultValue == null && returnType.IsValueType)
				defaultValue = Activator.CreateInstance (returnType);
			return new BindableProperty {
				PropertyName = propertyName, ReturnType = returnType, DeclaringType = declaringType,
				DefaultValue = defaultValue, DefaultBindingMode = defaultBindingMode, PropertyChanged = propertyChanged
			};
		}

		public static BindableProperty CreateAttached (string propertyName, Type returnType, Type declaringType, object defaultValue,
			BindingMode defaultBindingMode = BindingMode.OneWay, BindingPropertyChangedDelegate propertyChanged = null)
		{
			return Create (propertyName, returnType, declaringType, defaultValue, defaultBindingMode, propertyChanged);
		}
	}

	public abstract class BindableObject : INotifyPropertyChanged
	{
		readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object> ();
		readonly Dictionary<BindableProperty, string> bindings = new Dictionary<BindableProperty, string> ();
		object bindingContext;
		internal bool HasOwnBindingContext;

		public event PropertyChangedEventHandler PropertyChanged;

		public object BindingContext
		{
			get { return bindingContext; }
			set
			{
				HasOwnBindingContext = value != null;
				SetInheritedBindingContext (value);
			}
		}

		internal void SetInheritedBindingContext (object value)
		{
			if (Equals (bindingContext, value))
				return;
			bindingContext = value;
			ApplyBindings ();
			OnBindingContextChanged ();
			OnPropertyChanged (nameof (BindingContext));
		}

		protected virtual void OnBindingContextChanged ()
		{
		}

		public object GetValue (BindableProperty property)
		{
			return values.TryGetValue (property, out var value) ? value : property.DefaultValue;
		}

		public void SetValue (BindableProperty property, object value)
		{
			var old = GetValue (property);
			values [property] = value;
			if (Equals (old, value))
				return;
			property.PropertyChanged?.Invoke (this, old, value);
			OnPropertyChanged (property.PropertyName);
		}

		/// <summary>
		/// A binding is read only when it is set and when the binding context changes; unlike
		/// Xamarin.Forms, a PropertyChanged raised by the source is not listened to, so later
		/// changes on the source don't reach this property.
		/// </summary>
		public void SetBinding (BindableProperty property, string path)
		{
			bindings [property] = path;
			ApplyBindings ();
		}

		void ApplyBindings ()
		{
			if (bindingContext == null)
				return;
			foreach (var binding in bindings.ToList ())
				SetValue (binding.Key, Binding.Resolve (bindingContext, binding.Value, binding.Key.ReturnType));
		}

		protected virtual void OnPropertyChanged ([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
		}
	}

	static class Binding
	{
		// Reads a dotted path from the source and converts the value to the target's type, as a binding does.
		public static object Resolve (object source, string path, Type target)
		{
			object value = source;
			if (!string.IsNullOrEmpty (path) && path != ".")
			{
				foreach (var part in path.Split ('.'))
				{
					if (value == null)
						break;
					var type = value.GetType ();
					var prop = type.GetProperty (part, BindingFlags.Public | BindingFlags.Instance);
					var field = prop == null ? type.GetField (part, BindingFlags.Public | BindingFlags.Instance) : null;
					value = prop != null ? prop.GetValue (value) : field?.GetValue (value);
				}
			}
			if (value == null || target.IsInstanceOfType (value))
				return value;
			if (target == typeof (string))
				return value.ToString ();
			try
			{
				return Convert.ChangeType (value, target);
			}
			catch (Exception)
			{
				return value;
			}
		}
	}

	public abstract class Element : BindableObject
	{
		Element parent;
		/// <summary>
		/// A plain list in this stub: adding an effect attaches nothing, whereas Xamarin.Forms
		/// attaches it to the element's platform view.
		/// </summary>
		public IList<Effect> Effects { get; } = new List<Effect> ();

		public Element Parent
		{
			get { return parent; }
			set
			{
				parent = value;
				if (parent != null && !HasOwnBindingContext)
					SetInheritedBindingContext (parent.BindingContext);
			}
		}

		public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element> ();

		// A container's single child: this element becomes its parent; none when it has none.
		protected T Adopt<T> (T child) where T : Element
		{
			if (child != null)
				child.Parent = this;
			return child;
		}

		protected static IEnumerable<Element> Only (Element child) => child == null ? Enumerable.Empty<Element> () : new [] { child };

		protected override void OnBindingContextChanged ()
		{
			foreach (var child in LogicalChildren)
				if (child != null && !child.HasOwnBindingContext)
					child.SetInheritedBindingContext (BindingContext);
			base.OnBindingContextChanged ();
		}
	}

	public class Effect
	{
		public string ResolveId { get; protected set; }
	}

	public class RoutingEffect : Effect
	{
		protected RoutingEffect (string effectId)
		{
			ResolveId = effectId;
		}
	}

	public class ElementCollection<T> : ObservableCollection<T> where T : Element
	{
		readonly Element owner;

		public ElementCollection (Element owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem (int index, T item)
		{
			base.InsertItem (index, item);
			item.Parent = owner;
		}

		protected override void RemoveItem (int index)
		{
			this [index].Parent = null;
			base.RemoveItem (index);
		}

		protected override void ClearItems ()
		{
			foreach (var item in this)
				item.Parent = null;
			base.ClearItems ();
		}
	}

	public class DataTemplate
	{
		readonly Type type;
		readonly Dictionary<BindableProperty, string> bindings = new Dictionary<BindableProperty, string> ();

		public DataTemplate (Type type)
		{
			this.type = type;
		}

		public void SetBinding (BindableProperty property, string path)
		{
			bindings [property] = path;
		}

		public object CreateContent ()
		{
			var content = (BindableObject)Activator.CreateInstance (type);
			foreach (var binding in bindings)
				content.SetBinding (binding.Key, binding.Value);
			return content;
		}
	}
}
