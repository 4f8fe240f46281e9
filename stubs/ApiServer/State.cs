// Stand-in for the app's backend: its whole state in memory, loaded from the seed file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ApiServer
{
    public class State
    {
        public static readonly DateTime Never = DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc);

        public List<Patron> Patrons { get; set; } = new List<Patron>();
        public List<Business> Businesses { get; set; } = new List<Business>();
        public List<BusinessCode> Codes { get; set; } = new List<BusinessCode>();
        public List<Invitation> Invitations { get; set; } = new List<Invitation>();
        public List<DeviceRegistration> DeviceRegistrations { get; set; } = new List<DeviceRegistration>();
        public List<string> PasswordResets { get; set; } = new List<string>();
        public Dictionary<string, string> Tokens { get; set; } = new Dictionary<string, string>();

        // A seed member "XHours": h becomes "X": the server's start time plus h hours.
        internal static State Load(string path)
        {
            var root = JsonNode.Parse(File.ReadAllText(path));
            ShiftHours(root, DateTime.UtcNow);
            return root.Deserialize<State>(new JsonSerializerOptions(JsonSerializerDefaults.Web));
        }

        static void ShiftHours(JsonNode node, DateTime now)
        {
            if (node is JsonArray array)
            {
                foreach (var item in array)
                {
                    ShiftHours(item, now);
                }
            }
            else if (node is JsonObject obj)
            {
                foreach (var (name, value) in obj.ToList())
                {
                    if (name.EndsWith("Hours"))
                    {
                        obj.Remove(name);
                        obj[name[..^5]] = now.AddHours(value.GetValue<double>()).ToString("O");
                    }
                    else
                    {
                        ShiftHours(value, now);
                    }
                }
            }
        }
    }
}
