// Stand-in for CredentialManagement's Credential (a wrapper of the Windows credential store, not served): the entries are kept
// by target name in this process only; nothing is written to disk.
using System.Collections.Concurrent;
using System.Security;

namespace CredentialManagement
{
    public enum CredentialType { None, Generic, DomainPassword, DomainCertificate, DomainVisiblePassword }

    public enum PersistanceType { Session = 1, LocalComputer = 2, Enterprise = 3 }

    public class Credential
    {
        private static readonly ConcurrentDictionary<string, Credential> Store = new ConcurrentDictionary<string, Credential>();

        public string Target { get; set; }
        public string Username { get; set; }
        public SecureString SecurePassword { get; set; }
        public string Description { get; set; }
        public CredentialType Type { get; set; } = CredentialType.Generic;
        public PersistanceType PersistanceType { get; set; } = PersistanceType.Session;

        public bool Exists() => Target != null && Store.ContainsKey(Target);

        public bool Load()
        {
            if (Target == null || !Store.TryGetValue(Target, out var saved))
                return false;
            Username = saved.Username;
            SecurePassword = saved.SecurePassword;
            Description = saved.Description;
            Type = saved.Type;
            PersistanceType = saved.PersistanceType;
            return true;
        }

        public bool Save()
        {
            if (Target == null)
                return false;
            Store[Target] = new Credential
            {
                Target = Target, Username = Username, SecurePassword = SecurePassword, Description = Description,
                Type = Type, PersistanceType = PersistanceType
            };
            return true;
        }

        public bool Delete() => Target != null && Store.TryRemove(Target, out _);
    }
}
