/*
 * Describes a named recipe with links to a Model430 and a Model508 settings entity. ModelType
 * records which kind the recipe is, but nothing in this class ties that value to which link is
 * filled.
 */
using Draderex.Database.Entity;
using Lanlenex.Repository.Recipe;
using Lanlenex.Repository.Recipe.Entity;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlenex.Repository.Device.Entity
{
	public class RecipeEntity : BindableEntity, IRecipeEntity
	{
		private string _name;
		private bool _selected;
		private RecipeModel _modelType;
		private Model430Entity _model430;
		private Model508Entity _model508;

		[Key]
		public int RecipeId { get; set; }

		[JsonProperty(PropertyName = "name")]
		public string Name
		{
			get => _name;
			set => SetProperty(ref _name, value);
		}

		[JsonProperty(PropertyName = "selected")]
		public bool Selected
		{
			get => _selected;
			set => SetProperty(ref _selected, value);
		}

		[JsonProperty(PropertyName = "modelType")]
		public RecipeModel ModelType
		{
			get => _modelType;
			set => SetProperty(ref _modelType, value);
		}

		/// <summary>
		/// ForeignKey names Model430Id as the key that links this recipe to its Model430Entity. The
		/// Model508 link below follows the same pattern with Model508Id.
		/// </summary>
		[ForeignKey(nameof(Model430Entity.Model430Id))]
		[JsonProperty(PropertyName = "model430")]
		public Model430Entity Model430
		{
			get => _model430;
			set => SetProperty(ref _model430, value);
		}

		[ForeignKey(nameof(Model508Entity.Model508Id))]
		[JsonProperty(PropertyName = "model508")]
		public Model508Entity Model508
		{
			get => _model508;
			set => SetProperty(ref _model508, value);
		}
	}

}
