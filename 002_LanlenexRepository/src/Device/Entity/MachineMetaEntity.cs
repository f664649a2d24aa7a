/*
 * Stores how to reach and label one machine, and is the row that MachineMetaRepository adds,
 * finds, selects and removes. That repository identifies a machine by IpAddress, Model and Serial
 * together, so two rows may share an address if their model or serial differ.
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlenex.Repository.Device.Entity
{
	public class MachineMetaEntity : BindableEntity, IMachineMetaEntity
	{
		private string _ipAddress;
		private string _name;
		private string _serial;
		/// <summary>
		/// UpdatePasswordAsync sets this field, while UpdateAsync copies other fields and leaves
		/// this one as stored.
		/// </summary>
		private string _password;
		private string _model;
		private bool _selected;
		private string _description;
		private bool _isMaintenanceReminderActive;

		[Key]
		public int MachineMetaId { get; set; }

		[JsonProperty(PropertyName = "ipAddress")]
		public string IpAddress
		{
			get => _ipAddress;
			set => SetProperty(ref _ipAddress, value);
		}

		[JsonProperty(PropertyName = "name")]
		public string Name
		{
			get => _name;
			set => SetProperty(ref _name, value);
		}

		[JsonProperty(PropertyName = "serial")]
		public string Serial
		{
			get => _serial;
			set => SetProperty(ref _serial, value);
		}

		[JsonProperty(PropertyName = "password")]
		public string Password
		{
			get => _password;
			set => SetProperty(ref _password, value);
		}

		[JsonProperty(PropertyName = "model")]
		public string Model
		{
			get => _model;
			set => SetProperty(ref _model, value);
		}

		[JsonProperty(PropertyName = "selected")]
		public bool Selected
		{
			get => _selected;
			set => SetProperty(ref _selected, value);
		}

		/// <summary>
		/// NotMapped keeps Description out of the database, but it is still serialized to JSON, so
		/// its value lasts only as long as the object.
		/// </summary>
		[NotMapped]
		[JsonProperty(PropertyName = "description")]
		public string Description
		{
			get => _description;
			set => SetProperty(ref _description, value);
		}

		[JsonProperty(PropertyName = "isMaintenanceReminderActive")]
		public bool IsMaintenanceReminderActive
		{
			get => _isMaintenanceReminderActive;
			set => SetProperty(ref _isMaintenanceReminderActive, value);
		}
	}
}
