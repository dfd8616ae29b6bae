/*
 * Translates numeric drive error codes into DeviceError values through one lazily created
 * instance. The private constructor registers each "main-sub" text key with AddMapping, which
 * groups entries by main number into nested MainError objects, each holding exact sub entries and
 * an optional "*" fallback. GetDeviceError splits a code into its high byte and low nibble and
 * asks the matching group. Zero yields Nothing, and an unknown main or sub yields Unknown.
 */
using System.Collections;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{

    /// <summary>
    /// Maps the device error codes to the drive managers device errors
    /// </summary>
    public class ErrorCodeMapping 
    {
        #region Singleton

        /// <summary>
        /// Holds the single instance once it exists; stays null until Instance is first read.
        /// </summary>
        private static ErrorCodeMapping _instance;

        /// <summary>
        /// Builds the table on first read and hands back the same object afterwards, so the long
        /// constructor runs only on first use; if the constructor throws, _instance stays null and
        /// the next read tries again.
        /// </summary>
        public static ErrorCodeMapping Instance 
        {
            get {
                if (_instance == null)
                {
                    _instance = new ErrorCodeMapping();
                }
                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Keys are boxed int main numbers and values are MainError groups; only AddMapping writes
        /// to it, and only during construction.
        /// </summary>
        private readonly Hashtable m_errors = new Hashtable();

        /// <summary>
        /// Every key must contain a "-" with a decimal number before it, each main-sub pair may
        /// appear once, and a "*" entry must be the first for its main number; breaking any of
        /// these throws here and makes Instance fail.
        /// </summary>
        private ErrorCodeMapping()
        {
            // Add each error individually by string, instead of by number to make sure,
            // the error ID's and numbers are exactly the same as the device reports
            AddMapping("00-0", Constants.Errors.Id000);
            // Group 0 has no sub 3, 5 or 6 and no "*" fallback, so codes such as 0x0003 come back
            // as Unknown.
            AddMapping("00-1", Constants.Errors.Id001);
            AddMapping("00-2", Constants.Errors.Id002);
            AddMapping("00-4", Constants.Errors.Id004);
            AddMapping("00-7", Constants.Errors.Id007);
            AddMapping("00-8", Constants.Errors.Id008);
            AddMapping("00-9", Constants.Errors.Id009);
            // Sub numbers from 10 upward are reachable because GetDeviceError keeps the four low
            // bits; for example 0x000A gives main 0, sub 10, which is mapped here.
            AddMapping("00-10", Constants.Errors.Id0010);
            AddMapping("00-11", Constants.Errors.Id0011);
            AddMapping("00-12", Constants.Errors.Id0012);
            AddMapping("00-13", Constants.Errors.Id0013);
            AddMapping("00-14", Constants.Errors.Id0014);
            // 15 is the largest sub the 0x0F mask can produce, so this entry covers the top of the
            // sub range.
            AddMapping("00-15", Constants.Errors.Id0015);

            // Leading zeros in the main part do not matter to int.Parse, so "01" lands in group 1.
            AddMapping("01-0", Constants.Errors.Id010);

            AddMapping("02-0", Constants.Errors.Id020);

            AddMapping("03-0", Constants.Errors.Id030);
            AddMapping("03-1", Constants.Errors.Id031);
            AddMapping("03-2", Constants.Errors.Id032);
            AddMapping("03-3", Constants.Errors.Id033);

            AddMapping("04-0", Constants.Errors.Id040);
            AddMapping("04-1", Constants.Errors.Id041);

            AddMapping("05-0", Constants.Errors.Id050);
            AddMapping("05-1", Constants.Errors.Id051);
            AddMapping("05-2", Constants.Errors.Id052);
            AddMapping("05-3", Constants.Errors.Id053);
            AddMapping("05-4", Constants.Errors.Id054);
            AddMapping("05-5", Constants.Errors.Id055);
            AddMapping("05-6", Constants.Errors.Id056);
            AddMapping("05-7", Constants.Errors.Id057);
            AddMapping("05-8", Constants.Errors.Id058);

            AddMapping("06-0", Constants.Errors.Id060);
            AddMapping("06-1", Constants.Errors.Id061);

            AddMapping("07-0", Constants.Errors.Id070);

            AddMapping("08-0", Constants.Errors.Id080);
            AddMapping("08-1", Constants.Errors.Id081);
            AddMapping("08-2", Constants.Errors.Id082);
            AddMapping("08-3", Constants.Errors.Id083);
            AddMapping("08-4", Constants.Errors.Id084);
            AddMapping("08-5", Constants.Errors.Id085);
            AddMapping("08-6", Constants.Errors.Id086);
            AddMapping("08-7", Constants.Errors.Id087);
            AddMapping("08-8", Constants.Errors.Id088);
            AddMapping("08-9", Constants.Errors.Id089);

            AddMapping("09-0", Constants.Errors.Id090);
            AddMapping("09-1", Constants.Errors.Id091);
            AddMapping("09-2", Constants.Errors.Id092);
            AddMapping("09-3", Constants.Errors.Id093);
            AddMapping("09-4", Constants.Errors.Id094);
            // Group 9 skips subs 5 and 6, which fall through to Unknown.
            AddMapping("09-7", Constants.Errors.Id097);
            AddMapping("09-8", Constants.Errors.Id098);
            AddMapping("09-9", Constants.Errors.Id099);

            // Main numbers are parsed as decimal text, so group 10 is selected by a high byte of
            // 10, meaning this entry answers the code 0x0A00.
            AddMapping("10-0", Constants.Errors.Id100);

            AddMapping("11-0", Constants.Errors.Id110);
            AddMapping("11-1", Constants.Errors.Id111);
            AddMapping("11-2", Constants.Errors.Id112);
            AddMapping("11-3", Constants.Errors.Id113);
            AddMapping("11-4", Constants.Errors.Id114);
            AddMapping("11-5", Constants.Errors.Id115);
            AddMapping("11-6", Constants.Errors.Id116);
            AddMapping("11-7", Constants.Errors.Id117);

            AddMapping("12-0", Constants.Errors.Id120);
            AddMapping("12-1", Constants.Errors.Id121);
            AddMapping("12-2", Constants.Errors.Id122);
            AddMapping("12-3", Constants.Errors.Id123);
            AddMapping("12-4", Constants.Errors.Id124);
            AddMapping("12-5", Constants.Errors.Id125);
            AddMapping("12-9", Constants.Errors.Id129);

            AddMapping("13-0", Constants.Errors.Id130);

            AddMapping("14-0", Constants.Errors.Id140);
            AddMapping("14-1", Constants.Errors.Id141);
            AddMapping("14-2", Constants.Errors.Id142);
            AddMapping("14-3", Constants.Errors.Id143);
            AddMapping("14-4", Constants.Errors.Id144);
            AddMapping("14-5", Constants.Errors.Id145);
            AddMapping("14-6", Constants.Errors.Id146);
            AddMapping("14-7", Constants.Errors.Id147);
            AddMapping("14-8", Constants.Errors.Id148);
            AddMapping("14-9", Constants.Errors.Id149);

            AddMapping("15-0", Constants.Errors.Id150);
            AddMapping("15-1", Constants.Errors.Id151);
            AddMapping("15-2", Constants.Errors.Id152);

            AddMapping("16-0", Constants.Errors.Id160);
            AddMapping("16-1", Constants.Errors.Id161);
            AddMapping("16-2", Constants.Errors.Id162);
            AddMapping("16-3", Constants.Errors.Id163);

            AddMapping("17-0", Constants.Errors.Id170);
            AddMapping("17-1", Constants.Errors.Id171);

            AddMapping("18-0", Constants.Errors.Id180);
            AddMapping("18-1", Constants.Errors.Id181);

            // Nothing is registered for mains 19 and 20, so codes with those high bytes return
            // Unknown from GetDeviceError.
            AddMapping("21-0", Constants.Errors.Id210);
            AddMapping("21-1", Constants.Errors.Id211);
            AddMapping("21-2", Constants.Errors.Id212);
            AddMapping("21-3", Constants.Errors.Id213);

            AddMapping("22-0", Constants.Errors.Id220);
            // Group 22 has no sub 1, so 0x1601 (main 22, sub 1) returns Unknown.
            AddMapping("22-2", Constants.Errors.Id222);
            AddMapping("22-3", Constants.Errors.Id223);
            AddMapping("22-4", Constants.Errors.Id224);

            // Mains 23 and 24 have no group.
            AddMapping("25-0", Constants.Errors.Id250);
            AddMapping("25-1", Constants.Errors.Id251);
            AddMapping("25-2", Constants.Errors.Id252);
            AddMapping("25-3", Constants.Errors.Id253);
            AddMapping("25-4", Constants.Errors.Id254);

            AddMapping("26-0", Constants.Errors.Id260);
            AddMapping("26-1", Constants.Errors.Id261);
            AddMapping("26-2", Constants.Errors.Id262);
            AddMapping("26-3", Constants.Errors.Id263);
            AddMapping("26-4", Constants.Errors.Id264);
            AddMapping("26-5", Constants.Errors.Id265);
            AddMapping("26-6", Constants.Errors.Id266);
            AddMapping("26-7", Constants.Errors.Id267);

            AddMapping("27-0", Constants.Errors.Id270);

            AddMapping("28-0", Constants.Errors.Id280);
            AddMapping("28-1", Constants.Errors.Id281);
            AddMapping("28-2", Constants.Errors.Id282);
            AddMapping("28-3", Constants.Errors.Id283);

            AddMapping("29-0", Constants.Errors.Id290);
            AddMapping("29-1", Constants.Errors.Id291);
            AddMapping("29-2", Constants.Errors.Id292);
            AddMapping("29-3", Constants.Errors.Id293);
            AddMapping("29-4", Constants.Errors.Id294);

            AddMapping("30-0", Constants.Errors.Id300);

            AddMapping("31-0", Constants.Errors.Id310); 
            AddMapping("31-1", Constants.Errors.Id311);
            AddMapping("31-2", Constants.Errors.Id312);
            AddMapping("31-3", Constants.Errors.Id313);

            AddMapping("32-0", Constants.Errors.Id320);
            AddMapping("32-1", Constants.Errors.Id321);
            // Group 32 jumps from sub 1 to sub 5; subs 2 to 4 have no entry and return Unknown.
            AddMapping("32-5", Constants.Errors.Id325);
            AddMapping("32-6", Constants.Errors.Id326);
            AddMapping("32-7", Constants.Errors.Id327);
            AddMapping("32-8", Constants.Errors.Id328);
            AddMapping("32-9", Constants.Errors.Id329);

            AddMapping("33-0", Constants.Errors.Id330);

            AddMapping("34-0", Constants.Errors.Id340);
            AddMapping("34-1", Constants.Errors.Id341);

            AddMapping("35-0", Constants.Errors.Id350);
            AddMapping("35-5", Constants.Errors.Id355);

            AddMapping("36-0", Constants.Errors.Id360);
            AddMapping("36-1", Constants.Errors.Id361);

            AddMapping("37-0", Constants.Errors.Id370);
            AddMapping("37-1", Constants.Errors.Id371);
            AddMapping("37-2", Constants.Errors.Id372);
            AddMapping("37-3", Constants.Errors.Id373);
            AddMapping("37-4", Constants.Errors.Id374);
            AddMapping("37-5", Constants.Errors.Id375);
            AddMapping("37-6", Constants.Errors.Id376);
            AddMapping("37-7", Constants.Errors.Id377);
            AddMapping("37-8", Constants.Errors.Id378);
            AddMapping("37-9", Constants.Errors.Id379);

            AddMapping("38-0", Constants.Errors.Id380);
            AddMapping("38-1", Constants.Errors.Id381);
            AddMapping("38-2", Constants.Errors.Id382);
            AddMapping("38-3", Constants.Errors.Id383);
            AddMapping("38-4", Constants.Errors.Id384);
            AddMapping("38-5", Constants.Errors.Id385);
            AddMapping("38-6", Constants.Errors.Id386);
            AddMapping("38-7", Constants.Errors.Id387);
            AddMapping("38-8", Constants.Errors.Id388);
            AddMapping("38-9", Constants.Errors.Id389);

            AddMapping("39-0", Constants.Errors.Id390);
            AddMapping("39-1", Constants.Errors.Id391);
            AddMapping("39-2", Constants.Errors.Id392);
            AddMapping("39-3", Constants.Errors.Id393);
            AddMapping("39-4", Constants.Errors.Id394);
            AddMapping("39-5", Constants.Errors.Id395);

            AddMapping("40-0", Constants.Errors.Id400);
            AddMapping("40-1", Constants.Errors.Id401);
            AddMapping("40-2", Constants.Errors.Id402);
            AddMapping("40-3", Constants.Errors.Id403);

            AddMapping("41-0", Constants.Errors.Id410);

            AddMapping("42-0", Constants.Errors.Id420);
            AddMapping("42-1", Constants.Errors.Id421);
            AddMapping("42-2", Constants.Errors.Id422);
            AddMapping("42-3", Constants.Errors.Id423);
            AddMapping("42-4", Constants.Errors.Id424);
            AddMapping("42-5", Constants.Errors.Id425);
            AddMapping("42-9", Constants.Errors.Id429);

            AddMapping("43-0", Constants.Errors.Id430);
            AddMapping("43-1", Constants.Errors.Id431);
            AddMapping("43-2", Constants.Errors.Id432);

            AddMapping("44-0", Constants.Errors.Id440);
            AddMapping("44-1", Constants.Errors.Id441);

            AddMapping("45-0", Constants.Errors.Id450);
            AddMapping("45-1", Constants.Errors.Id451);
            AddMapping("45-2", Constants.Errors.Id452);

            // Main 46 has no entries.
            AddMapping("47-0", Constants.Errors.Id470);

            AddMapping("48-0", Constants.Errors.Id480);

            // Group 49 holds only sub 2, so every other sub of 49 returns Unknown.
            AddMapping("49-2", Constants.Errors.Id492);

            // A "*" key stores Id5019 as the group's fallback instead of in its sub table; with no
            // exact subs in group 50, all sixteen sub values, such as 0x3207, resolve to it.
            AddMapping("50-*", Constants.Errors.Id5019);

            AddMapping("51-0", Constants.Errors.Id510);
            AddMapping("51-1", Constants.Errors.Id511);
            AddMapping("51-2", Constants.Errors.Id512);
            AddMapping("51-3", Constants.Errors.Id513);

            AddMapping("52-0", Constants.Errors.Id520);
            AddMapping("52-1", Constants.Errors.Id521);
            AddMapping("52-2", Constants.Errors.Id522);
            AddMapping("52-3", Constants.Errors.Id523);
            AddMapping("52-4", Constants.Errors.Id524);
            AddMapping("52-5", Constants.Errors.Id525);
            AddMapping("52-6", Constants.Errors.Id526);
            AddMapping("52-7", Constants.Errors.Id527);
            AddMapping("52-8", Constants.Errors.Id528);
            AddMapping("52-9", Constants.Errors.Id529);

            AddMapping("53-0", Constants.Errors.Id530);
            AddMapping("53-1", Constants.Errors.Id531);
            AddMapping("53-2", Constants.Errors.Id532);
            AddMapping("53-3", Constants.Errors.Id533);
            AddMapping("53-4", Constants.Errors.Id534);
            AddMapping("53-5", Constants.Errors.Id535);
            AddMapping("53-6", Constants.Errors.Id536);
            AddMapping("53-7", Constants.Errors.Id537);
            AddMapping("53-8", Constants.Errors.Id538);
            AddMapping("53-9", Constants.Errors.Id539);

            AddMapping("54-0", Constants.Errors.Id540);
            AddMapping("54-1", Constants.Errors.Id541);
            AddMapping("54-2", Constants.Errors.Id542);
            AddMapping("54-3", Constants.Errors.Id543);
            AddMapping("54-4", Constants.Errors.Id544);
            AddMapping("54-5", Constants.Errors.Id545);
            AddMapping("54-6", Constants.Errors.Id546);
            AddMapping("54-7", Constants.Errors.Id547);
            AddMapping("54-8", Constants.Errors.Id548);
            AddMapping("54-9", Constants.Errors.Id549);

            AddMapping("55-0", Constants.Errors.Id550);
            AddMapping("55-1", Constants.Errors.Id551);
            AddMapping("55-2", Constants.Errors.Id552);
            AddMapping("55-3", Constants.Errors.Id553);
            AddMapping("55-4", Constants.Errors.Id554);
            AddMapping("55-5", Constants.Errors.Id555);
            AddMapping("55-6", Constants.Errors.Id556);
            AddMapping("55-7", Constants.Errors.Id557);
            AddMapping("55-8", Constants.Errors.Id558);
            AddMapping("55-9", Constants.Errors.Id559);

            AddMapping("56-0", Constants.Errors.Id560);
            AddMapping("56-1", Constants.Errors.Id561);
            AddMapping("56-2", Constants.Errors.Id562);
            AddMapping("56-3", Constants.Errors.Id563);
            AddMapping("56-4", Constants.Errors.Id564);
            AddMapping("56-5", Constants.Errors.Id565);
            AddMapping("56-6", Constants.Errors.Id566);
            AddMapping("56-7", Constants.Errors.Id567);
            AddMapping("56-8", Constants.Errors.Id568);
            AddMapping("56-9", Constants.Errors.Id569);

            AddMapping("57-0", Constants.Errors.Id570);
            AddMapping("57-1", Constants.Errors.Id571);
            AddMapping("57-2", Constants.Errors.Id572);
            AddMapping("57-3", Constants.Errors.Id573);
            AddMapping("57-4", Constants.Errors.Id574);
            AddMapping("57-5", Constants.Errors.Id575);
            AddMapping("57-6", Constants.Errors.Id576);
            AddMapping("57-7", Constants.Errors.Id577);
            AddMapping("57-8", Constants.Errors.Id578);
            AddMapping("57-9", Constants.Errors.Id579);

            AddMapping("58-0", Constants.Errors.Id580);
            AddMapping("58-1", Constants.Errors.Id581);
            AddMapping("58-2", Constants.Errors.Id582);
            AddMapping("58-3", Constants.Errors.Id583);
            AddMapping("58-4", Constants.Errors.Id584);
            AddMapping("58-5", Constants.Errors.Id585);
            AddMapping("58-6", Constants.Errors.Id586);
            AddMapping("58-7", Constants.Errors.Id587);
            AddMapping("58-8", Constants.Errors.Id588);
            AddMapping("58-9", Constants.Errors.Id589);

            AddMapping("59-0", Constants.Errors.Id590);
            AddMapping("59-1", Constants.Errors.Id591);
            AddMapping("59-2", Constants.Errors.Id592);
            AddMapping("59-3", Constants.Errors.Id593);
            AddMapping("59-4", Constants.Errors.Id594);
            AddMapping("59-5", Constants.Errors.Id595);
            AddMapping("59-6", Constants.Errors.Id596);
            AddMapping("59-7", Constants.Errors.Id597);
            AddMapping("59-8", Constants.Errors.Id598);
            AddMapping("59-9", Constants.Errors.Id599);

            // Same fallback pattern: every code with high byte 60 (0x3C) returns Id6019.
            AddMapping("60-*", Constants.Errors.Id6019);

            // High byte 61 (0x3D) likewise maps every sub to Id6119; an exact "61-n" key added
            // after this line would go through AddSubError and take precedence for that sub only.
            AddMapping("61-*", Constants.Errors.Id6119);

            AddMapping("62-0", Constants.Errors.Id620);
            AddMapping("62-1", Constants.Errors.Id621);
            AddMapping("62-2", Constants.Errors.Id622);
            AddMapping("62-3", Constants.Errors.Id623);
            AddMapping("62-4", Constants.Errors.Id624);
            AddMapping("62-5", Constants.Errors.Id625);

            AddMapping("63-0", Constants.Errors.Id630);
            AddMapping("63-1", Constants.Errors.Id631);
            AddMapping("63-2", Constants.Errors.Id632);
            AddMapping("63-3", Constants.Errors.Id633);
            AddMapping("63-4", Constants.Errors.Id634);

            AddMapping("64-0", Constants.Errors.Id640);
            AddMapping("64-1", Constants.Errors.Id641);
            AddMapping("64-2", Constants.Errors.Id642);
            AddMapping("64-3", Constants.Errors.Id643);
            AddMapping("64-4", Constants.Errors.Id644);
            AddMapping("64-5", Constants.Errors.Id645);
            AddMapping("64-6", Constants.Errors.Id646);

            AddMapping("65-0", Constants.Errors.Id650);
            AddMapping("65-1", Constants.Errors.Id651);

            // Mains 66 and 67 are skipped.
            AddMapping("68-0", Constants.Errors.Id680);
            AddMapping("68-1", Constants.Errors.Id681);
            AddMapping("68-2", Constants.Errors.Id682);
            AddMapping("68-3", Constants.Errors.Id683);
            AddMapping("68-4", Constants.Errors.Id684);

            AddMapping("69-0", Constants.Errors.Id690);
            AddMapping("69-1", Constants.Errors.Id691);
            AddMapping("69-2", Constants.Errors.Id692);
            AddMapping("69-3", Constants.Errors.Id693);

            // Group 70 starts at sub 1, so 0x4600 (main 70, sub 0) returns Unknown.
            AddMapping("70-1", Constants.Errors.Id701);
            AddMapping("70-2", Constants.Errors.Id702);
            AddMapping("70-3", Constants.Errors.Id703);

            AddMapping("71-1", Constants.Errors.Id711);
            AddMapping("71-2", Constants.Errors.Id712);

            AddMapping("72-0", Constants.Errors.Id720);
            AddMapping("72-1", Constants.Errors.Id721);
            AddMapping("72-3", Constants.Errors.Id723);
            AddMapping("72-4", Constants.Errors.Id724);
            AddMapping("72-5", Constants.Errors.Id725);
            AddMapping("72-6", Constants.Errors.Id726);

            AddMapping("73-0", Constants.Errors.Id730);

            // Mains 74 to 79 have no group.
            AddMapping("80-0", Constants.Errors.Id800);
            AddMapping("80-1", Constants.Errors.Id801);
            AddMapping("80-2", Constants.Errors.Id802);
            AddMapping("80-3", Constants.Errors.Id803);

            // Group 81 contains only subs 4 and 5.
            AddMapping("81-4", Constants.Errors.Id814);
            AddMapping("81-5", Constants.Errors.Id815);

            AddMapping("82-0", Constants.Errors.Id820);

            AddMapping("83-0", Constants.Errors.Id830);
            AddMapping("83-1", Constants.Errors.Id831);
            AddMapping("83-2", Constants.Errors.Id832);
            AddMapping("83-3", Constants.Errors.Id833);
            AddMapping("83-4", Constants.Errors.Id834);

            AddMapping("84-0", Constants.Errors.Id840);

            // Mains 85 to 89 have no group.
            AddMapping("90-0", Constants.Errors.Id900);
            AddMapping("90-1", Constants.Errors.Id901);
            AddMapping("90-2", Constants.Errors.Id902);
            AddMapping("90-3", Constants.Errors.Id903);
            AddMapping("90-4", Constants.Errors.Id904);
            AddMapping("90-5", Constants.Errors.Id905);
            AddMapping("90-6", Constants.Errors.Id906);
            AddMapping("90-7", Constants.Errors.Id907);
            AddMapping("90-8", Constants.Errors.Id908);
            AddMapping("90-9", Constants.Errors.Id909);

            // This is the highest main registered; any high byte above 91 finds no group and
            // yields Unknown.
            AddMapping("91-0", Constants.Errors.Id910);
        }

        /// <summary>
        /// Splits the code into bits 8 to 15 as the main number and bits 0 to 3 as the sub; bits 4
        /// to 7 and anything above bit 15 are ignored. Example: 0x0503 gives main 5, sub 3 and
        /// returns the "05-3" entry, and 0x0513 gives the same result.
        /// </summary>
        public DeviceError GetDeviceError(int errorCode)
        {
            // Zero returns before any lookup, so the "00-0" entry is reached only by nonzero codes
            // whose high byte and low nibble are both zero, such as 0x0010.
            if (errorCode == 0)
                return Constants.Errors.Nothing;

            int main = (errorCode & 0xFF00) >> 8;
            int sub = errorCode & 0x0F;

            // A missing main number returns Unknown directly; a present one delegates, and that
            // group may still return Unknown for an unmapped sub.
            if (m_errors.Contains(main))
            {
                // The cast holds because AddMapping stores only MainError values.
                MainError mainError = (MainError)m_errors[main];
                return mainError.GetSubDeviceError(sub);
            }
            return Constants.Errors.Unknown;
        }

        /// <summary>
        /// Takes the number before the first "-" as the group key, then either creates the group
        /// with this first entry or adds the entry to the existing group.
        /// </summary>
        private void AddMapping(string errorCode, DeviceError error)
        {
            // A key without "-" makes IndexOf return -1 and Substring throw; non-numeric text
            // before the "-" makes int.Parse throw.
            int main = int.Parse(errorCode.Substring(0, errorCode.IndexOf("-"))); // Parsing before "-"

            if (m_errors.Contains(main))
            {
                MainError mainError = (MainError)m_errors[main];
                // Throws if this sub already exists in the group or if the sub is "*", because the
                // wildcard is recognised only by the MainError constructor.
                mainError.AddSubError(errorCode, error);
            } 
            else
            {
                // The MainError constructor decides whether this first entry becomes the fallback
                // or an exact sub.
                m_errors.Add(main, new MainError(errorCode, error));
            }
        }

        /// <summary>
        /// Sub classing to map erros with same main error numbers and sub classes.
        /// A "*" sub code maps every sub error of that main error without an own mapping
        /// </summary>
        private class MainError
        {
            /// <summary>
            /// Fallback for subs without an exact entry; stays null unless the group was created
            /// from a "*" key.
            /// </summary>
            private readonly DeviceError m_error;
            /// <summary>
            /// Maps int sub numbers to DeviceError; Hashtable.Add rejects a duplicate key with an
            /// exception.
            /// </summary>
            private readonly Hashtable m_subErrors = new Hashtable();

            public MainError(string errorCode, DeviceError error)
            {
                // Only the first key of a group can set the fallback, because every later key goes
                // through AddSubError.
                if (GetSubErrorCode(errorCode) == "*")
                {
                    m_error = error;
                }
                else
                {
                    AddSubError(errorCode, error);
                }
            }

            public void AddSubError(string errorCode, DeviceError error)
            {
                // int.Parse rejects "*" and any other non-numeric text with a FormatException.
                int sub = int.Parse(GetSubErrorCode(errorCode)); // Parsing after "-"
                m_subErrors.Add(sub, error);
            }

            /// <summary>
            /// Lookup order is exact sub, then fallback, then Unknown, so an exact entry overrides
            /// the fallback for its own sub.
            /// </summary>
            public DeviceError GetSubDeviceError(int subIndex)
            {
                if (m_subErrors.Contains(subIndex))
                {
                    return (DeviceError)m_subErrors[subIndex];
                }
                if (m_error != null)
                {
                    return m_error;
                }
                return Constants.Errors.Unknown;
            }

            private static string GetSubErrorCode(string errorCode)
            {
                // Returns the text after the first "-", so "05-3" gives "3"; without a "-",
                // IndexOf gives -1 and the whole key is returned.
                return errorCode.Substring(errorCode.IndexOf("-") + 1);
            }
        }
    }
}
