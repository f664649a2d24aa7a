/*
 * Wraps a single signature string in a bindable object whose setter goes through SetProperty and
 * which serializes as "signature".
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Lanlenex.Repository.Report.Entity
{
    public class SignatureEntity : BindableEntity
    {
        private string _signature;
        [JsonProperty("signature")]
        public String Signature { get => _signature; set => SetProperty(ref _signature, value); }

    }
}
