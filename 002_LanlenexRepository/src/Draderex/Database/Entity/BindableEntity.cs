/*
 * Base for entities that are both saved and bound to the UI. Every property setter goes through
 * SetProperty, which stores the value and then raises PropertyChanged. Id, CreatedAt and UpdatedAt
 * carry lower-case JSON names for serialization. The constructor stamps both dates with the local
 * time, so a new entity starts with equal creation and update times.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Draderex.Database.Entity
{
	[Serializable]
	public abstract class BindableEntity : IEntity, INotifyPropertyChanged
	{
		private int _id;

		private DateTime _createdAt;

		private DateTime _updatedAt;

		/// <summary>
		/// NotMapped means Entity Framework gives this property no column; the value lives only in
		/// memory and in JSON.
		/// </summary>
		[NotMapped]
		[JsonProperty("id")]
		public int Id { get { return _id; } set { SetProperty(ref _id, value); } }

		[JsonProperty("createdAt")]
		public DateTime CreatedAt { get { return _createdAt; } set { SetProperty(ref _createdAt, value); } }

		[JsonProperty("updatedAt")]
		public DateTime UpdatedAt { get { return _updatedAt; } set { SetProperty(ref _updatedAt, value); } }

		public BindableEntity()
		{
			CreatedAt = DateTime.Now;
			UpdatedAt = DateTime.Now;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Please use the new RaisePropertyChanged method. This method will be removed to comply wth .NET coding standards. If you are overriding this method, you should overide the OnPropertyChanged(PropertyChangedEventArgs args) signature instead.")]
		protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
		{
			this.PropertyChanged?.Invoke(this, args);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Please use RaisePropertyChanged(nameof(PropertyName)) instead. Expressions are slower, and the new nameof feature eliminates the magic strings.")]
		protected virtual void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
		{

		}

		/// <summary>
		/// CallerMemberName fills in the calling property's name, so a setter can call this with no
		/// argument.
		/// </summary>
		protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Assigns and raises PropertyChanged every time, even when the new value equals the old
		/// one, and always returns true.
		/// </summary>
		protected virtual bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			storage = value;
			RaisePropertyChanged(propertyName);

			return true;
		}

		/// <summary>
		/// Same as the overload above, then runs onChanged after the event. onChanged must be
		/// non-null or the call throws after the value is already stored.
		/// </summary>
		protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			storage = value;
			RaisePropertyChanged(propertyName);
			onChanged.Invoke();
			return true;
		}
	}
}
