/*
 * Works out which program modules a serial number unlocks and writes them as rows into a DataTable
 * the caller owns. GetModuleBySN first creates or empties that table, gives it four string columns
 * and adds four fixed rows that are present whatever the serial is. It then takes the serial's
 * first 12 characters as a header and runs them through one else-if chain of exact string
 * comparisons. The first branch that matches appends its own rows, one per module. The result
 * comes back in three ways: a status code as the return value, a message through the ref parameter
 * sMeld, and the filled table through the ref parameter DTModule.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using TeamViewerCtrlSample;


namespace QUAVENOR
{
    public partial class frmInsallation : Form
    {
        /// <summary>
        /// Fills DTModule with the fixed rows, then with the module rows for sSN, and returns a
        /// status. The codes are 1 for a known header, -1 when sSN is not 19 characters long and -2
        /// for a 19-character serial whose header matches no branch. The table is passed by ref, so
        /// a null argument is replaced by a new table that the caller receives back. A table that
        /// is passed in is emptied and reused as the same object. sMeld is empty on success and
        /// holds a message on -1 or -2.
        /// </summary>
        private int GetModuleBySN (string sSN, ref DataTable DTModule, ref string sMeld)
        {
            // The starting 0 never reaches the caller. The length check sets -1, every matching
            // branch sets 1 and the final else sets -2, so each path overwrites it.
            int iReturn = 0;
           
            // sMeld is cleared before any checks, so text left over from an earlier call cannot
            // survive a successful lookup. Only the -1 and -2 paths put text back into it.
            sMeld = "";
            // A null table is replaced by a new DataTable. Because the parameter is ref, the
            // caller's variable then refers to that new table.
            if (DTModule == null)
            {
                // This new object is the table that the caller holds after the call returns.
                DTModule = new DataTable();
            }
            else
            {
                // A table passed in is reused rather than replaced. Clearing the rows and then the
                // columns removes the previous contents and schema, so the columns added below are
                // the only ones it has. Any other reference to the same table object sees the new
                // contents.
                DTModule.Rows.Clear();
                // Without this step, a second call would try to add columns that already exist,
                // because DataColumnCollection rejects duplicate column names.
                DTModule.Columns.Clear();
            }
            // Add(string) creates a column of type string, and every value stored by this method
            // is a string. The column order here decides which array element goes into which
            // column in every Rows.Add call below.
            DTModule.Columns.Add("ModulNr");
            DTModule.Columns.Add("ModulName");
            DTModule.Columns.Add("ProdName");
            DTModule.Columns.Add("Collection");
            // These fixed rows are added before the serial is checked, so they reach the caller on
            // every return, including -1 and -2. On a failed lookup the table holds only these
            // four rows, and on success the serial's rows follow them.
            DTModule.Rows.Add(new Object[] { "0", "LinkCreate.exe", "QuavenorTool", "" });
            DTModule.Rows.Add(new Object[] { "1", "TeamViewerQS.exe", "QuavenorTool", "" });
            DTModule.Rows.Add(new Object[] { "2", "QuavenorTeamViewer.ico", "QuavenorTool", "" });
            DTModule.Rows.Add(new Object[] { "3", "QUAVENORTool", "Treiber.exe" });
            // These locals hold the values of one row at a time. Each row block sets all four of
            // them again before its Rows.Add. The object array takes the string references that
            // exist at that moment, and strings are immutable, so rows added earlier do not change
            // when the locals are reassigned.
            string sheaderSN;
            string sSW;
            string sModulNr;
            string sCollection;
            string sProdktName;
            sheaderSN = "";
            sSW = "";
            sModulNr = "";
            sProdktName = "";
            sCollection = "";

            // Only the total length is checked. A null sSN throws at this Length access, so
            // callers must pass a string. For example, "51B8-52B8-51" plus any seven more
            // characters is 19 long and passes. Eighteen or twenty characters fail with -1, and
            // then only the fixed rows are in the table.
            if(sSN.Length != 19 )
            {
                // A wrong length never reaches the header comparison, so -1 always means a length
                // problem and never an unknown product.
                iReturn = -1;
                // This text goes back through sMeld. The caller gets it together with the -1
                // return and with the table holding only the fixed rows.
                sMeld = "Seriennummer nicht korrekt";
            }
            else
            {
                // The length is already known to be 19 here, so Substring(0, 12) cannot go out of
                // range. The remaining seven characters are never examined, so two serials with
                // the same first 12 characters give identical results.
                sheaderSN = sSN.Substring(0, 12);

                // String == in C# is an ordinal, case-sensitive comparison, so "51b8-52b8-51" does
                // not match this branch and ends at -2. Because this is one else-if chain, only
                // the first branch that matches runs. A header added lower down that already
                // appears higher up would never be reached.
                if (sheaderSN == "51B8-52B8-51")
                {
                  

                    // Header "51B8-52B8-51" appends two rows, modules "25" and "50", which share
                    // the same sSW and collection values. With the four fixed rows the table
                    // returns with 6 rows and the result is 1.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach0";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    // The array order is number, product label, sSW, collection. Matched against
                    // the columns, the product label goes into ModulName and sSW goes into
                    // ProdName. This mapping applies to every module row in the method.
                    DTModule.Rows.Add(new Object[] {   sModulNr, sProdktName, sSW, sCollection  }); 

                    // Assigning iReturn again before each row changes nothing after the first
                    // assignment, since every row in the branch sets the same value 1.
                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach0";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                }
                else if (sheaderSN == "51B8-52B8-55")
                {
                    // Header "51B8-52B8-55" appends three rows, modules "25", "50" and "501400",
                    // all with one sSW value. The table ends with 4 + 3 = 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-DiTach1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52B8-K2" || sheaderSN == "50B8-52B8-L2")
                {
                    // Either of the two headers reaches this branch and produces the same single
                    // row for module "50". For both of them the table returns with 5 rows.
                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Ditach1 Trans Sozial";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52J8-55")
                {
                    // Header "51B8-52J8-55" appends five rows: modules "25", "50", "501400",
                    // "500050" and "501200". They share one sSW value and one collection value.
                    // The table ends with 4 + 5 = 9 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "QUAVENOR-DiTach1Plu";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-DiTach1Plu";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "QUAVENOR-DiTach1Plu";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    // Module "500050" joins "50" in this branch, so the same product label appears
                    // on two rows that differ only in their module number.
                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-DiTach1Plu";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-DiTach1Plu";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                }
                else if (sheaderSN == "51B8-528S-55")
                {
                    // Header "51B8-528S-55" appends five rows: modules "25", "50", "501400",
                    // "503100" and "503300". They share one sSW value. The table ends with 9 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "Ditach1 Trans Sozial";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Ditach1 Trans Sozial";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Ditach1 Trans Sozial";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    // Modules "503100" and "503300" both carry the same product label here, so
                    // only the ModulNr column tells these two rows apart.
                    iReturn = 1;
                    sModulNr = "503100";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Ditach1 Trans Sozial";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Ditach1 Trans Sozial";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "51B8-52B8-4L")
                {
                    // Header "51B8-52B8-4L" appends four rows that share one sSW value and one
                    // collection value. The table ends with 4 + 4 = 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-Ditach1 und Archiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Ditach1 und Archiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    // The last two rows of this branch share a module number and differ in the
                    // product label stored in ModulName.
                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv I";
                    sSW = "DAKO-Ditach1 und Archiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv II";
                    sSW = "DAKO-Ditach1 und Archiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-5D")
                {
                    // Header "51B8-52B8-5D" appends four rows: modules "25", "50", "501100" and
                    // "501400". The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach2";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach2";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach2";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-DiTach2";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-4X")
                {
                    // Header "51B8-52B8-4X" appends six rows. Among them are "25", "50", "501100",
                    // "506600" and "506700", which all share one sSW value. The table ends with 4
                    // + 6 = 10 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach3";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach3";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach3";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-DiTach3";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv I";
                    sSW = "DAKO-DiTach3";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506700";
                    sProdktName = "QUAVENOR-TachoArchiv II";
                    sSW = "DAKO-DiTach3";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52CW-4V")
                {
                    // Header "51B8-52CW-4V" appends eight rows, the most of any branch, so the
                    // largest table this method returns has 4 + 8 = 12 rows. This branch has no
                    // row for module "25".
                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv I";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506700";
                    sProdktName = "QUAVENOR-TachoArchiv II";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                    iReturn = 1;
                    sModulNr = "503300\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501600\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    // Module "509700" closes this branch. It has its own product label, but it
                    // shares the branch's sSW value and collection value.
                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "Ditach 3 Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "55B8-52B8-5B")
                {
                    // Header "55B8-52B8-5B" appends one row, module "500050", with a collection
                    // value different from the branches above. The table ends with 5 rows.
                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach20";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "52B8-52B8-4I")
                {
                    // Header "52B8-52B8-4I" appends only module "25", so the table returns with 5
                    // rows. It differs from "51B8-52B8-4I" further down only in its first
                    // characters, and the two give different rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "Keydownload";
                    sCollection = "HWModul";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "52B8-52B8-4K")
                {
                    // Header "52B8-52B8-4K" appends three rows: "25", "501200" and "507101". The
                    // table ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTach22";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach22";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach22";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "52B8-52B8-4M")
                {
                    // Header "52B8-52B8-4M" appends four rows: "25", "501200", "500050" and
                    // "507101". The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTach20";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach20";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach20";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach20";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "52B8-52B8-4Y")
                {
                    // Header "52B8-52B8-4Y" appends the same four module numbers as the branch
                    // above, in the same order, but with its own sSW value. The table ends with 8
                    // rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTach23";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach23";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach23";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach23";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "52B8-52B8-5C")
                {
                    // Header "52B8-52B8-5C" appends the same four modules as the two branches
                    // above, but "500050" comes before "501200". Callers that read rows by
                    // position see that order. The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTach13";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach13";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach13";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach13";
                    sCollection = "OTach";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "5CB8-52A9-1W")
                {
                    // Header "5CB8-52A9-1W" appends five rows: "25", "501200", "500050", "507101"
                    // and "509700". They share a collection value not used by the earlier
                    // branches. The table ends with 9 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTach30";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach30";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTach30";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach30";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "OTach30";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "5CB8-52B8-18")
                {
                    // Header "5CB8-52B8-18" appends three rows: "25", "500050" and "507101". The
                    // table ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTACH11_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTACH11_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach30";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "5CB8-52B8-5C")
                {
                    // Header "5CB8-52B8-5C" appends three rows: "25", "501200" and "507101". The
                    // table ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTACH12_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTACH12_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTACH12_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "5CB8-52B8-5D")
                {
                    // Header "5CB8-52B8-5D" appends four rows: "25", "500050", "501200" and
                    // "507101". The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "OTACH13_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTACH13_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "OTACH13_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTACH13_23";
                    sCollection = "OTach2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52BC-72" || sheaderSN == "51B8-52BC-52")
                {
                    // Either of these two headers adds the single module "509700", so the table
                    // returns with 5 rows.
                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "DAKO-Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "5AB8-52A8-52")
                {
                    // Header "5AB8-52A8-52" also yields only "509700", but with different sSW and
                    // collection values from the branch above. Code that reads only ModulNr cannot
                    // tell the two apart.
                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "QUAVENOR-Bridge";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52BS-52")
                {
                    // Header "50B8-52BS-52" appends one row, module "507101". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-TachoViewBasic";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52F8-52")
                {
                    // Header "50B8-52F8-52" appends one row, module "501200". Its sSW and
                    // collection values match the branch above, so only the module number differs.
                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-TachoViewBasic";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-50")
                {
                    // Header "51B8-52B8-50" appends only module "25". The table returns with 5
                    // rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "TerminWarner";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-5238-50")
                {
                    // Header "51B8-5238-50" appends two rows, "25" and "500050". The table ends
                    // with 6 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach4";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach4";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-523S-50")
                {
                    // Header "51B8-523S-50" appends three rows: "25", "500050" and "503100". The
                    // table ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach5";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach5";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-DiTach5";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52JS-50")
                {
                    // Header "51B8-52JS-50" appends four rows that share one sSW value. Among them
                    // are "25", "500050" and "501200". The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach6";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-DiTach6";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach6";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-DiTach6";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                }
                else if (sheaderSN == "50B8-52B8-12")
                {
                    // Header "50B8-52B8-12" appends one row, module "507700". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "507700";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-QuickViewTransport";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52B8-5H")
                {
                    // Header "50B8-52B8-5H" appends one row, module "501400". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans + Time mit Dienstplan";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52B8-5X")
                {
                    // Header "50B8-52B8-5X" appends three rows: "501400", "503100" and "503300".
                    // Unlike most branches, each of these rows has its own sSW value, so ProdName
                    // differs from row to row. The table ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoViewTran";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "QUAVENOR-TachoView DB";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "QUAVENOR-TachoView Social";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52B8-62")
                {
                    // Header "50B8-52B8-62" appends one row, module "25". The table ends with 5
                    // rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-DiTach4";
                    sCollection = " Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52B8-D2")
                {
                    // Header "50B8-52B8-D2" appends one row, module "507800". It differs from
                    // "51B8-52B8-D2" further down only in its second character, and the two give
                    // different modules.
                    iReturn = 1;
                    sModulNr = "507800";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-QuickViewTransport";
                    sCollection = "Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52B9-52")
                {
                    // Header "50B8-52B9-52" appends one row, module "501400". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DakoTransSES";
                    sCollection = "Spedition 2018/2\t";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52BA-D2")
                {
                    // Header "50B8-52BA-D2" appends two rows, "501100" and "501400", with the same
                    // sSW value. The table ends with 6 rows.
                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-QuickViewTransport";
                    sCollection = "Spedition 2018/2\t";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-QuickViewTransport";
                    sCollection = "Spedition 2018/2\t";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "50B8-52BB-UX")
                {
                    // Header "50B8-52BB-UX" appends four rows: "25", "500050", "501100" and
                    // "501400". Each of them has a different sSW value, so ProdName varies across
                    // this branch's rows. The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "Alles 2018";
                    sCollection = " Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-Key-Download20";
                    sCollection = " Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-TachoScan";
                    sCollection = " Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoViewTrans";
                    sCollection = " Spedition 2018/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-528S-52")
                {
                    // Header "51B8-528S-52" appends two rows, "503100" and "503300". The table
                    // ends with 6 rows.
                    iReturn = 1;
                    sModulNr = "503100";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans, Sozialvorschriften";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans, Sozialvorschriften";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-528S-56")
                {
                    // Header "51B8-528S-56" appends three rows: "501400", "503100" and "503300".
                    // They share the same sSW value as the branch above. The table ends with 7
                    // rows.
                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans, Sozialvorschriften";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans, Sozialvorschriften";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans, Sozialvorschriften";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-528S-5D")
                {
                    // Header "51B8-528S-5D" appends five rows that share one sSW value. The first
                    // two are modules "25" and "50". The table ends with 4 + 5 = 9 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-TransSocialBasis";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TransSocialBasis";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TransSocialBasis";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TransSocialBasis";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TransSocialBasis";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-528S-5E")
                {
                    // Header "51B8-528S-5E" appends four rows. The first is "501100" and the other
                    // three share the same product label. The table ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView, DAKO-Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-528W-5F")
                {
                    // Header "51B8-528W-5F" appends six rows: "50", "501100", three rows with the
                    // same product label and finally "509700". The table ends with 10 rows.
                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "TachoView Trans Sozial Scan Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "TachoView Trans Sozial Scan Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "TachoView Trans Sozial Scan Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "TachoView Trans Sozial Scan Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503300\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "TachoView Trans Sozial Scan Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "TachoView Trans Sozial Scan Bridge";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-5298-52" || sheaderSN == "51B8-52AS-52" || sheaderSN == "51B8-52AS-56")
                {
                    // Any of these three headers adds the same two rows, "503100" and "503300", so
                    // all three serial families return identical 6-row tables.
                    iReturn = 1;
                    sModulNr = "503100";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO_TachoView Sozial Erweiterung";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                    iReturn = 1;
                    sModulNr = "503300";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO_TachoView Sozial Erweiterung";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52AS-5E")
                {
                    // Header "51B8-52AS-5E" is tested only after "51B8-52AS-52" and "51B8-52AS-56"
                    // above. It appends three rows, starting with "501100". The table ends with 7
                    // rows.
                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView, DAKO-Trans, DAKO-TachoScan";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-Trans, DAKO-TachoScan";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-Trans, DAKO-TachoScan";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B0-72")
                {
                    // Header "51B8-52B0-72" appends one row, module "510300". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "510300";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoStation Mini";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-32")
                {

                    // Header "51B8-52B8-32" appends one row, module "510600". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "510600";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoStation TaNIC";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "51B8-52B8-4I")
                {

                    // Header "51B8-52B8-4I" appends two rows. Each row puts the same text into
                    // ModulName and ProdName, because here sSW equals the product label. The table
                    // ends with 6 rows.
                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv I";
                    sSW = "QUAVENOR-TachoArchiv I";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv II";
                    sSW = "QUAVENOR-TachoArchiv II";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "51B8-52B8-4K")
                {

                    // Header "51B8-52B8-4K" appends four rows, starting with module "25". The last
                    // two rows share a module number and differ in their product label. The table
                    // ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-TachoView, DAKO-TachoArchiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-TachoArchiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv I";
                    sSW = "DAKO-TachoView, DAKO-TachoArchiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv II";
                    sSW = "DAKO-TachoView, DAKO-TachoArchiv";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-54")
                {

                    // Header "51B8-52B8-54" appends two rows, starting with module "25". The table
                    // ends with 6 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-TachoView Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-59")
                {

                    // Header "51B8-52B8-59" appends one row, module "501400", and no row for
                    // module "25". The table ends with 5 rows.
                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView (ohne TerminWarner)";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-56")
                {

                    // Header "51B8-52B8-56" appends three rows: "25", "50" and "501100". The table
                    // ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-TachoScan, DAKO-Key Download, DAKO-TerminWarner";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoScan, DAKO-Key Download, DAKO-TerminWarner";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoScan, DAKO-Key Download, DAKO-TerminWarner";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-5A")
                {

                    // Header "51B8-52B8-5A" appends one row, module "501100". The table ends with
                    // 5 rows.
                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "/DAKO-TachoScan";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-5B")
                {

                    // Header "51B8-52B8-5B" appends two rows, "50" and "501100". The table ends
                    // with 6 rows.
                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-DAKO-TachoScanProfessional";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-DAKO-TachoScanProfessional";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-5C")
                {

                    // Header "51B8-52B8-5C" appends three rows: "25", "501100" and "501400". The
                    // table ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "DAKO-TachoView, DAKO-TachoScan (mit TerminWarner)";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView, DAKO-TachoScan (mit TerminWarner)";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView, DAKO-TachoScan (mit TerminWarner)";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52B8-D2" || sheaderSN == "51B8-52B8-L2")
                {

                    // Either header adds one row, module "510500". The branch that follows adds
                    // the same row for two other headers, so all four headers give identical 5-row
                    // tables.
                    iReturn = 1;
                    sModulNr = "510500";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoStation Solo";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "51B8-52BA-52" || sheaderSN == "51B8-52B9-72")
                {

                    // These two headers produce exactly the row written in the branch above.
                    // Changing one of these blocks without the other would make the four headers
                    // behave differently.
                    iReturn = 1;
                    sModulNr = "510500";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoStation Solo";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "51B8-52BS-72")
                {

                    // Header "51B8-52BS-72" appends a single row. The table ends with 5 rows.
                    iReturn = 1;
                    sModulNr = "503100\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-Trans";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "51B8-52CW-59")
                {

                    // Header "51B8-52CW-59" appends a single row. The table ends with 5 rows.
                    iReturn = 1;
                    sModulNr = "501600\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "DAKO-TachoView Expert";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                 else if (sheaderSN == "51B8-52V8-5A")
                {

                    // Header "51B8-52V8-5A" appends two rows, "501100" and "501200". The table
                    // ends with 6 rows.
                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachScan";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachScan";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "59B8-52BS-5R")
                {

                    // Header "59B8-52BS-5R" appends four rows: "25", "500050", "501200" and
                    // "507101". They share a collection value found only in this branch. The table
                    // ends with 8 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "QUAVENOR-TachoStationKeyMini";
                    sCollection = "Spedition2G";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-TachoStationKeyMini";
                    sCollection = "Spedition2G";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-TachoStationKeyMini";
                    sCollection = "Spedition2G";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "OTach23";
                    sCollection = "Spedition2G";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                }
                else if (sheaderSN == "5AB8-5298-93")
                {
                    // Header "5AB8-5298-93" appends five rows: "25", "50", "501200", "501400" and
                    // "507101". The table ends with 4 + 5 = 9 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "TachoStation ohne Hardware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "TachoStation ohne Hardware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "TachoStation ohne Hardware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501400";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "TachoStation ohne Hardware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "507101";
                    sProdktName = "QUAVENOR-TachoViewBasic";
                    sSW = "TachoStation ohne Hardware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "5AB8-52A8-JS")
                {
                    // Header "5AB8-52A8-JS" appends six rows: "500050", "3800", "501100",
                    // "501200", "510600" and "509700". The table ends with 10 rows.
                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView Expert";
                    sCollection = "Spedition 2020/2";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                    // Clearing sMeld after the Add instead of before it has no effect on the row,
                    // because sMeld is not part of the row values.
                    sMeld = "";
                    iReturn = 1;
                    // Module "3800" occurs only in this branch, and its row's product label is not
                    // the one used by the other rows here.
                    sModulNr = "3800";
                    sProdktName = "DAKO-TachoEdit";
                    sSW = "DAKO-TachoView Expert";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView Expert";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "501200";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView Expert";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "510600";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "DAKO-TachoView Expert";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    // Only this last row of the branch has an sSW value different from the other
                    // five.
                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "QUAVENOR-Bridge";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "5EB8-52B0-52")
                {
                    // Header "5EB8-52B0-52" appends one row, module "510700", with a collection
                    // value used nowhere else. The table ends with 5 rows.
                    iReturn = 1;
                    sModulNr = "510700";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "QUAVENOR-TachoStationMini";
                    sCollection = "Quavenor2022";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "5FB8-52B8-5J")
                {
                    // Header "5FB8-52B8-5J" appends three rows: "25", "500050" and "50". The table
                    // ends with 7 rows.
                    iReturn = 1;
                    sModulNr = "25";
                    sProdktName = "QUAVENOR-TerminWarner";
                    sSW = "Ditach0 ohne Hardeware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "500050";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Ditach0 ohne Hardeware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "50";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Ditach0 ohne Hardeware";
                    sCollection = "Spedition 2020/2";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else if (sheaderSN == "51B8-52FC-4U")
                {
                    // Header "51B8-52FC-4U" appends five rows: "501100", "506600", "506700", one
                    // more row with its own product label, and "509700". The table ends with 4 + 5
                    // = 9 rows.
                    iReturn = 1;
                    sModulNr = "501100";
                    sProdktName = "QUAVENOR-TachoStation";
                    sSW = "Holmberg Iberia1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506600";
                    sProdktName = "QUAVENOR-TachoArchiv I";
                    sSW = "Holmberg Iberia1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "506700";
                    sProdktName = "QUAVENOR-TachoArchiv II";
                    sSW = "Holmberg Iberia1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });


                    iReturn = 1;
                    sModulNr = "501600\t";
                    sProdktName = "QUAVENOR-TachoView";
                    sSW = "Holmberg Iberia1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });

                    iReturn = 1;
                    sModulNr = "509700";
                    sProdktName = "QUAVENOR-Bridge";
                    sSW = "Holmberg Iberia1";
                    sCollection = "Spedition 2018";
                    sMeld = "";
                    DTModule.Rows.Add(new Object[] { sModulNr, sProdktName, sSW, sCollection });
                }
                else
                {
                    // A 19-character serial that matches no branch ends here. No module rows are
                    // added, so the caller gets -2 with only the fixed rows in the table.
                    iReturn = -2;
                    // This message goes back through sMeld together with -2.
                    sMeld = "Produke der SN umbekasnnt oder nicht unterstüzt";
                }
                // Every path through the length check reaches these resets. They touch only local
                // variables, and sMeld is not reset here, so the -2 message is still there when
                // the method returns.
                sheaderSN = "";

                sSW = "";
                sModulNr = "";
                sCollection = "";
            }
            // The returned status matches the table contents. With 1 the table holds the fixed
            // rows plus at least one module row, and with -1 or -2 it holds only the fixed rows.
            return iReturn;
        }

       
    }
}
