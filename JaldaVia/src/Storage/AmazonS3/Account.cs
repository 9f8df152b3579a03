/*
 * Supplies the account list for the storage-browsing code as a fixed list rather than a lookup:
 * GetAccounts builds one Account whose Name and FullName hold the same string. The S3 Explorer
 * turns each returned account into a root tree node and stores its Name in that node's Tag.
 */
namespace JaldaVia.Storage.AmazonS3
{
    public class Account : JaldaVia.Storage.Base.IStorageAccount
    {
        private string _Name;
        private string _FullName;

        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public Account(string name, string fullName)
        {
            Name = name;
            FullName = fullName;
        }

        public static System.Collections.Generic.List<JaldaVia.Storage.Base.IStorageAccount> GetAccounts()
        {
            System.Collections.Generic.List<JaldaVia.Storage.Base.IStorageAccount> accounts = new System.Collections.Generic.List<Storage.Base.IStorageAccount>();
            JaldaVia.Storage.Base.IStorageAccount account = new JaldaVia.Storage.AmazonS3.Account("branedor", "branedor");
            accounts.Add(account);
            return accounts;
        }
    }
}
