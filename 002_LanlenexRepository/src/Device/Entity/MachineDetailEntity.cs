/*
 * Holds the detail readout of one machine as a database row and a JSON object. Every value is kept
 * as a string, counts and hours included, so nothing here parses or checks it. Each property has a
 * private backing field, and writes go through the base class's SetProperty with a reference to
 * that field. The JsonProperty attributes fix camelCase JSON names that do not depend on the C#
 * names.
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Lanlenex.Repository.Device.Entity
{
	public class MachineDetailEntity : BindableEntity, IMachineDetailEntity
	{

		private string _labeling;
		private string _activated;
		private string _inAction;
		private string _totalSteps;
		private string _model;
		private string _firmware;
		private string _usedBackdrop;
		/// <summary>
		/// Backing field for ServicingInterval. Its JSON name is servicingInterval, which comes
		/// from the attribute and not from this field's spelling.
		/// </summary>
		private string _servicingIntervall;
		private string _infoSerialNumber;
		private string _operatingHoursWithMove;
		private string _operatingHoursActivated;
		private string _image;
		private string _headerStyle;

		/// <summary>
		/// Marks MachineDetailId as the Entity Framework primary key. It has no JSON name attribute
		/// and no backing field passed to SetProperty.
		/// </summary>
		[Key]
		public int MachineDetailId { get; set; }

		[JsonProperty(PropertyName = "labeling")]
		public string Labeling
		{
			get => _labeling;
			set => SetProperty(ref _labeling, value);
		}

		[JsonProperty(PropertyName = "activated")]
		public string Activated
		{
			get => _activated;
			set => SetProperty(ref _activated, value);
		}

		[JsonProperty(PropertyName = "inAction")]
		public string InAction
		{
			get => _inAction;
			set => SetProperty(ref _inAction, value);
		}

		[JsonProperty(PropertyName = "totalSteps")]
		public string TotalSteps
		{
			get => _totalSteps;
			set => SetProperty(ref _totalSteps, value);
		}

		[JsonProperty(PropertyName = "model")]
		public string Model
		{
			get => _model;
			set => SetProperty(ref _model, value);
		}

		[JsonProperty(PropertyName = "firmware")]
		public string Firmware
		{
			get => _firmware;
			set => SetProperty(ref _firmware, value);
		}

		[JsonProperty(PropertyName = "usedBackdrop")]
		public string UsedBackdrop
		{
			get => _usedBackdrop;
			set => SetProperty(ref _usedBackdrop, value);
		}

		[JsonProperty(PropertyName = "servicingInterval")]
		public string ServicingInterval
		{
			get => _servicingIntervall;
			set => SetProperty(ref _servicingIntervall, value);
		}

		[JsonProperty(PropertyName = "infoSerialNumber")]
		public string InfoSerialNumber
		{
			get => _infoSerialNumber;
			set => SetProperty(ref _infoSerialNumber, value);
		}

		[JsonProperty(PropertyName = "operatingHoursWithMove")]
		public string OperatingHoursWithMove
		{
			get => _operatingHoursWithMove;
			set => SetProperty(ref _operatingHoursWithMove, value);
		}

		[JsonProperty(PropertyName = "operatingHoursActivated")]
		public string OperatingHoursActivated
		{
			get => _operatingHoursActivated;
			set => SetProperty(ref _operatingHoursActivated, value);
		}

		[JsonProperty(PropertyName = "image")]
		public string Image
		{
			get => _image;
			set => SetProperty(ref _image, value);
		}

		/// <summary>
		/// HeaderStyle is the only property here without a JsonProperty attribute, so its JSON name
		/// comes from the serializer's defaults rather than from a fixed camelCase name.
		/// </summary>
		public string HeaderStyle
		{
			get => _headerStyle;
			set => SetProperty(ref _headerStyle, value);
		}
	}
}
