/*
 * Defines report parameters in two layers. An untyped base holds the display settings, the default
 * value and change notification, and a generic subclass holds the typed Value and its list of
 * offered entries. Code that does not know T reads and writes through Object, which forwards to
 * Value, and resets the parameter through SetDefault. Every property setter with a backing field
 * compares against the stored value first and returns early, so notifications fire only on an
 * actual change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportBoolParameterDto))]
	[KnownType(typeof(ReportDateParameterDto))]
	[KnownType(typeof(ReportIntegerParameterDto))]
	[KnownType(typeof(ReportStringParameterDto))]
	public abstract class ReportParameterDto : INotifyPropertyChanged
	{
		string _name = default;

		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				if (string.Equals(this._name, value, StringComparison.Ordinal))
					return;

				this._name = value;
				OnPropertyChanged("Name");
			}
		}

		string _prompt = default;

		public string Prompt
		{
			get
			{
				return _prompt;
			}

			set
			{
				if (string.Equals(this._prompt, value, StringComparison.Ordinal))
					return;

				this._prompt = value;
				OnPropertyChanged("Prompt");
			}
		}

		bool _showValue = default;

		public bool ShowValue
		{
			get
			{
				return _showValue;
			}

			set
			{
				if (this._showValue == value)
					return;

				this._showValue = value;
				OnPropertyChanged("ShowValue");
			}
		}

		bool _isLinked = default;

		public bool IsLinked
		{
			get
			{
				return _isLinked;
			}

			set
			{
				if (this._isLinked == value)
					return;

				this._isLinked = value;
				OnPropertyChanged("IsLinked");
			}
		}

		bool _isOtherValueAllowed = default;

		public bool IsOtherValueAllowed
		{
			get
			{
				return _isOtherValueAllowed;
			}

			set
			{
				if (this._isOtherValueAllowed == value)
					return;

				this._isOtherValueAllowed = value;
				OnPropertyChanged("IsOtherValueAllowed");
			}
		}

		bool _isOptional = default;

		public bool IsOptional
		{
			get
			{
				return _isOptional;
			}

			set
			{
				if (this._isOptional == value)
					return;

				this._isOptional = value;
				OnPropertyChanged("IsOptional");
			}
		}

		bool _isSetDynamically = default;

		public bool IsSetDynamically
		{
			get
			{
				return _isSetDynamically;
			}

			set
			{
				if (this._isSetDynamically == value)
					return;

				this._isSetDynamically = value;
				OnPropertyChanged("IsSetDynamically");
			}
		}

		/// <summary>
		/// Stored as object and compared with object.Equals, so two boxed 5s count as unchanged.
		/// SetDefault does not read this value.
		/// </summary>
		Object _defaultValue = default;

		public Object DefaultValue
		{
			get
			{
				return _defaultValue;
			}

			set
			{
				if (object.Equals(this._defaultValue, value))
					return;

				this._defaultValue = value;
				OnPropertyChanged("DefaultValue");
			}
		}

		public abstract Object Object { get; set; }

		public abstract void SetDefault();

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The setters here all pass explicit names, so the caller-name default goes unused. With
		/// no subscribers, the null-conditional call does nothing.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	public abstract class ReportParameterDto<T> : ReportParameterDto
	{
		T _value = default;

		/// <summary>
		/// The setter unboxes or casts to T. A value of another type throws InvalidCastException,
		/// and null for a value-type T such as int throws NullReferenceException.
		/// </summary>
		public override Object Object { get => Value; set => Value = (T)value; }

		/// <summary>
		/// Resets to default(T), such as false, 0, DateTime.MinValue or null, and not to
		/// DefaultValue.
		/// </summary>
		public override void SetDefault() => Value = default(T);

		public T Value
		{
			get
			{
				return _value;
			}

			set
			{
				if (object.Equals(this._value, value))
					return;

				this._value = value;
				// Both names are raised so that bindings on either the untyped Object or the typed
				// Value refresh.
				OnPropertyChanged("Object");
				OnPropertyChanged("Value");
			}
		}

		List<ReportParameterValueDto> _values = default;

		public List<ReportParameterValueDto> Values
		{
			get
			{
				return _values;
			}

			set
			{
				if (object.Equals(this._values, value))
					return;

				this._values = value;
				OnPropertyChanged("Values");
			}
		}
	}
}
