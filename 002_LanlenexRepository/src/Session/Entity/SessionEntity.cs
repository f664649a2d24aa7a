/*
 * Describes a session, both as a database row keyed by SessionId and as JSON with camelCase keys.
 * It holds a name, server address, expiry time and active flag, each set through the inherited
 * SetProperty.
 */
using Draderex.Database.Entity;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Lanlenex.Repository.Session.Entity
{
    [Serializable]
    public class SessionEntity : BindableEntity, IEntity
    {
        private string _name;
        private string _serverAddress;
        private DateTime _expires;
        private bool _isActive;


        [Key]
        public int SessionId { get; set; }

        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        [JsonProperty("serverAddress")]
        public string ServerAddress
        {
            get { return _serverAddress; }
            set { SetProperty(ref _serverAddress, value); }
        }

        /// <summary>
        /// Expires and IsActive are stored independently, and nothing here clears IsActive when
        /// Expires passes. Expires holds DateTime.MinValue until it is set.
        /// </summary>
        [JsonProperty("expires")]
        public DateTime Expires
        {
            get { return _expires; }
            set { SetProperty(ref _expires, value); }
        }

        [JsonProperty("isActive")]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetProperty(ref _isActive, value); }
        }
    }
}
