// Stand-in user store: a membership provider in place of the SQL Server one. It keeps each user
// in App_Data/users.txt as a line of name, e-mail, salt and salted PBKDF2 hash.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Hosting;
using System.Web.Security;

namespace BingMapProjectDemo {
    public class FileMembershipProvider : MembershipProvider {
        private static readonly object sync = new object();
        private int minPasswordLength;

        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config) {
            // Only minRequiredPasswordLength is read from config, defaulting to 6; the SQL Server
            // provider also honours keys such as requiresQuestionAndAnswer and
            // maxInvalidPasswordAttempts, which this stub ignores.
            minPasswordLength = int.Parse(config["minRequiredPasswordLength"] ?? "6");
            base.Initialize(name, config);
        }

        private static string FilePath => HostingEnvironment.MapPath("~/App_Data/users.txt");

        private static List<string[]> Load() =>
            File.Exists(FilePath) ? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).ToList() : new List<string[]>();

        private static void Save(List<string[]> users) {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, users.Select(u => string.Join("\t", u)));
        }

        private static string Hash(string password, string salt) {
            using (var kdf = new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt), 10000)) {
                return Convert.ToBase64String(kdf.GetBytes(32));
            }
        }

        private static void SetPassword(string[] user, string password) {
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) {
                rng.GetBytes(salt);
            }
            user[2] = Convert.ToBase64String(salt);
            user[3] = Hash(password, user[2]);
        }

        private bool IsLongEnough(string password) => password != null && password.Length >= minPasswordLength;

        private static string[] Find(List<string[]> users, string username) =>
            users.FirstOrDefault(u => string.Equals(u[0], username, StringComparison.OrdinalIgnoreCase));

        private static string[] Match(List<string[]> users, string username, string password) {
            string[] user = Find(users, username);
            return user != null && password != null && Hash(password, user[2]) == user[3] ? user : null;
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) {
            lock (sync) {
                List<string[]> users = Load();
                if (Find(users, username) != null) {
                    status = MembershipCreateStatus.DuplicateUserName;
                    return null;
                }
                if (!IsLongEnough(password)) {
                    status = MembershipCreateStatus.InvalidPassword;
                    return null;
                }
                string[] user = { username, email ?? "", null, null };
                SetPassword(user, password);
                users.Add(user);
                Save(users);
                status = MembershipCreateStatus.Success;
                // isApproved, the question and answer and providerUserKey are ignored, and the
                // user always comes back approved, whereas the SQL Server provider stores them.
                return new MembershipUser(Name, username, username, email, null, null, true, false,
                    DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now, DateTime.MinValue);
            }
        }

        public override bool ValidateUser(string username, string password) {
            lock (sync) {
                return Match(Load(), username, password) != null;
            }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword) {
            lock (sync) {
                List<string[]> users = Load();
                string[] user = Match(users, username, oldPassword);
                if (user == null || !IsLongEnough(newPassword)) {
                    return false;
                }
                SetPassword(user, newPassword);
                Save(users);
                return true;
            }
        }

        /// <summary>
        /// The setter is ignored, so the name stays "/", unlike the SQL Server provider, which
        /// keeps the value set.
        /// </summary>
        public override string ApplicationName { get => "/"; set { } }
        public override bool EnablePasswordReset => false;
        public override bool EnablePasswordRetrieval => false;
        /// <summary>
        /// No failed-attempt count or lockout is kept here; the SQL Server provider locks a user
        /// out after too many bad passwords.
        /// </summary>
        public override int MaxInvalidPasswordAttempts => int.MaxValue;
        public override int MinRequiredNonAlphanumericCharacters => 0;
        public override int MinRequiredPasswordLength => minPasswordLength;
        public override int PasswordAttemptWindow => 0;
        public override MembershipPasswordFormat PasswordFormat => MembershipPasswordFormat.Hashed;
        public override string PasswordStrengthRegularExpression => "";
        public override bool RequiresQuestionAndAnswer => false;
        public override bool RequiresUniqueEmail => false;

        /// <summary>
        /// These throw NotSupportedException, while the SQL Server provider implements them.
        /// </summary>
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) => throw new NotSupportedException();
        public override bool DeleteUser(string username, bool deleteAllRelatedData) => throw new NotSupportedException();
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override int GetNumberOfUsersOnline() => throw new NotSupportedException();
        public override string GetPassword(string username, string answer) => throw new NotSupportedException();
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) => throw new NotSupportedException();
        public override MembershipUser GetUser(string username, bool userIsOnline) => throw new NotSupportedException();
        public override string GetUserNameByEmail(string email) => throw new NotSupportedException();
        public override string ResetPassword(string username, string answer) => throw new NotSupportedException();
        public override bool UnlockUser(string userName) => throw new NotSupportedException();
        public override void UpdateUser(MembershipUser user) => throw new NotSupportedException();
    }
}
