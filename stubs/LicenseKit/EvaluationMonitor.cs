// Stand-in for the licensing kit's EvaluationMonitor, which cannot be had here.
// It keeps, per evaluation key, the date of the first use and of the latest use in a file
// under the user's local application data, so evaluation days are counted across runs.
using System;
using System.Globalization;
using System.IO;

namespace LicenseKit
{
    public class EvaluationMonitor
    {
        DateTime m_FirstUseDate;
        DateTime m_LastUseDate;

        /// <summary>
        /// Records a use of the product under the given key: the first use date is kept from the
        /// first time, the last use date moves to now unless the clock shows an earlier date.
        /// </summary>
        public EvaluationMonitor(string key)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LicenseKit");
            foreach (char c in Path.GetInvalidFileNameChars())
                key = key.Replace(c, '_');
            string file = Path.Combine(folder, key + ".eval");
            DateTime now = DateTime.Now;
            m_FirstUseDate = now;
            m_LastUseDate = now;
            if (File.Exists(file))
            {
                string[] dates = File.ReadAllLines(file);
                m_FirstUseDate = DateTime.Parse(dates[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                DateTime last = DateTime.Parse(dates[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                if (last > now)
                    m_LastUseDate = last;
            }
            Directory.CreateDirectory(folder);
            File.WriteAllLines(file, new string[] { m_FirstUseDate.ToString("o"), m_LastUseDate.ToString("o") });
        }

        public DateTime FirstUseDate
        {
            get { return m_FirstUseDate; }
        }

        public DateTime LastUseDate
        {
            get { return m_LastUseDate; }
        }
    }
}
