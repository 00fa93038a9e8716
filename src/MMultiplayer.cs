/*
 * Multiplayer lobby settings module filed under Options with the file name profile.multiplayer.
 * Each public property forwards get and set to the member of the same name in InternalData, which
 * holds all state and its defaults.
 */
using Newtonsoft.Json;

namespace SeltaVel.PlayerProfiles
{
    public class MMultiplayer : ProfileModule<MMultiplayer.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;
        protected override string FilenameAndExtension => "profile.multiplayer";

        public string GameName
        {
            get => Internal.GameName;
            set => Internal.GameName = value;
        }

        public string GameComments
        {
            get => Internal.GameComments;
            set => Internal.GameComments = value;
        }

        /// <summary>
        /// The setter stores the given string as is; this class does no check or transformation.
        /// </summary>
        public string GamePassword
        {
            get => Internal.GamePassword;
            set => Internal.GamePassword = value;
        }

        public int ResourcePoints
        {
            get => Internal.ResourcePoints;
            set => Internal.ResourcePoints = value;
        }

        /// <summary>
        /// PlayerLimit and TeamLimit setters store any int as given, with no minimum or maximum
        /// applied here.
        /// </summary>
        public int PlayerLimit
        {
            get => Internal.PlayerLimit;
            set => Internal.PlayerLimit = value;
        }

        public int TeamLimit
        {
            get => Internal.TeamLimit;
            set => Internal.TeamLimit = value;
        }

        /// <summary>
        /// A new InternalData starts this at hostclientauto, the value 2 of enumTeamSelectionMode.
        /// </summary>
        public enumTeamSelectionMode TeamSelectionMode
        {
            get => Internal.TeamSelectionMode;
            set => Internal.TeamSelectionMode = value;
        }

        /// <summary>
        /// Any int is stored; the 25001 default lies inside the 0–65535 range of TCP/UDP port
        /// numbers.
        /// </summary>
        public int Port
        {
            get => Internal.Port;
            set => Internal.Port = value;
        }

        public bool DisableNat
        {
            get => Internal.DisableNat;
            set => Internal.DisableNat = value;
        }

        public string PasswordGuess
        {
            get => Internal.PasswordGuess;
            set => Internal.PasswordGuess = value;
        }

        public bool UseProxyServerToHost
        {
            get => Internal.UseProxyServerToHost;
            set => Internal.UseProxyServerToHost = value;
        }

        public bool UseProxyServerToJoin
        {
            get => Internal.UseProxyServerToJoin;
            set => Internal.UseProxyServerToJoin = value;
        }

        public bool JoinViaProxyServer
        {
            get => Internal.JoinViaProxyServer;
            set => Internal.JoinViaProxyServer = value;
        }

        /// <summary>
        /// Defaults for a new instance: game "New game" with comment "Join me", empty password and
        /// password guess, 100000 resource points, two players, two teams, port 25001, and
        /// DisableNat false.
        /// </summary>
        public class InternalData
        {
            public string GameName { get; set; } = "New game";

            public string GameComments { get; set; } = "Join me";

            public string GamePassword { get; set; } = "";

            public int ResourcePoints { get; set; } = 100000;

            public int PlayerLimit { get; set; } = 2;

            public int TeamLimit { get; set; } = 2;

            public int Port { get; set; } = 25001;

            public bool DisableNat { get; set; } = false;

            public enumTeamSelectionMode TeamSelectionMode { get; set; } = enumTeamSelectionMode.hostclientauto;

            public string PasswordGuess { get; set; } = "";


            /// <summary>
            /// Unlike the auto-properties above, these three are public fields; the wrapper
            /// properties read and write them the same way.
            /// </summary>
            public bool UseProxyServerToHost = false;
            public bool UseProxyServerToJoin = false;
            /// <summary>
            /// JoinViaProxyServer starts true while both UseProxyServer flags start false.
            /// </summary>
            public bool JoinViaProxyServer = true;
        }
    }
}
