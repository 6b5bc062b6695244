/*
 * Tests the measuring program's upload and download of program files and result files against a
 * live database, either by calling its methods or by driving its own dialogs. Each test takes the
 * shared e2p singleton, mostly through Connect, which restarts the connection and seeds a known
 * manager row. It then calls the program's methods directly or opens a dialog through Ui.Drive.
 * Ui.Drive runs the dialog on one shared UI thread and answers each window as it appears. State is
 * shared through e2p.Instance, e2d.Instance and the static DataBase._serverport, so a test that
 * changes them puts them back in a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.Convert;
using BELVOVEX.DB;
using Xunit;

// BELVOVEX (005 + 006) against MariaDB (ES.DB/Config.xml: 127.0.0.1:3306, schema 006_BELVOVEXDB/schema.sql).
[Collection("e2p.Instance")]
public class BELVOVEXTests
{
    /// <summary>
    /// Hex of the current tick count, appended to work process numbers, product numbers and temp
    /// folder names so that rows and files left by earlier runs never match this run's checks, such
    /// as the CheckIsExist calls that must return false.
    /// </summary>
    static readonly string Run = DateTime.Now.Ticks.ToString("x");
    const string Manager = "mgr";
    const string Password = "pw-1";

    /// <summary>
    /// The program reads its settings at Application.StartupPath\ES.DB\Config.xml; under the test host that
    /// is the host's folder, so the Config.xml shipped to the test output goes there first.
    /// </summary>
    static BELVOVEXTests()
    {
        string dir = System.IO.Path.Combine(Application.StartupPath, "ES.DB");
        System.IO.Directory.CreateDirectory(dir);
        // The copy overwrites, so a Config.xml left in the host folder by an earlier run is
        // replaced by the shipped one.
        System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ES.DB", "Config.xml"), System.IO.Path.Combine(dir, "Config.xml"), true);
    }

    /// <summary>Enables Industry 4.0 in Industry.xml and starts the program's connection (e2p.Init).</summary>
    static e2p Connect()
    {
        e2p g = e2p.Instance;
        // The first Init loads the settings, IsEnabled is switched on, and UnInit followed by Init
        // restarts the connection with the flag set.
        g.Init();
        g.IsEnabled = true;
        g.UnInit();
        g.Init();
        // IsDbOk becomes true some time after Init, so it is polled up to 100 times at 100 ms,
        // about ten seconds, before the assert.
        for (int i = 0; i < 100 && !g.IsDbOk; i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(g.IsDbOk);
        // Delete then insert leaves exactly one manager row with the known password and
        // upload_power 1, whatever an earlier run left behind.
        DataBase.ExecuteSQL("delete from manager where ManagerNo=@n", "@n", Manager);
        DataBase.ExecuteSQL("insert into manager (ManagerNo, password, upload_power) values (@n, @p, 1)", "@n", Manager, "@p", Password);
        return g;
    }

    [Fact]
    public void EvriRel_start_hands_the_e2p_events_on_with_IndustryV4s_flags_and_program_file()
    {
        e2p g = Connect();
        const System.Reflection.BindingFlags f = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        // The two events are reached as private instance fields, so their current handlers can be
        // saved, cleared and put back in the finally block.
        System.Reflection.FieldInfo up = typeof(e2p).GetField("UploadEvent", f), down = typeof(e2p).GetField("DownloadEvent", f);
        object savedUp = up.GetValue(g), savedDown = down.GetValue(g);
        // Cleared so the only handlers that run when DoUpload and DoDownload raise the events are
        // those JoinIndustryV4 attaches.
        up.SetValue(g, null);
        down.SetValue(g, null);
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bv_evrirel_" + Run);
        System.IO.Directory.CreateDirectory(dir);
        try
        {
            Program.JoinIndustryV4();
            IndustryV4 v4 = IndustryV4.Instance;
            // Thirteen arbitrary bytes are written as the program file and must come back
            // unchanged from the download.
            byte[] part = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
            v4.FilePathName = System.IO.Path.Combine(dir, "part.e2p");
            System.IO.File.WriteAllBytes(v4.FilePathName, part);
            g.workProcessNo = "EV-" + Run;
            g.ManagerNo = Manager;
            // DoUpload is private and is called by reflection; the flags are checked straight
            // after it returns, so the upload has finished by then.
            typeof(e2p).GetMethod("DoUpload", f).Invoke(g, null);
            Assert.True(v4.is_e2p_UpLoad_ok);
            Assert.False(v4.is_e2p_UpLoad_run);

            // A new file name before DoDownload means the final comparison reads bytes written by
            // the download, not the file written for the upload.
            v4.FilePathName = System.IO.Path.Combine(dir, "down.e2p");
            typeof(e2p).GetMethod("DoDownload", f).Invoke(g, null);
            Assert.True(v4.is_e2p_DownLoad_ok && v4.is_e2p_downlooad_done);
            Assert.Equal(part, System.IO.File.ReadAllBytes(v4.FilePathName));
        }
        finally
        {
            up.SetValue(g, savedUp);
            down.SetValue(g, savedDown);
        }
    }

    [Fact]
    public void Init_connects_and_loses_the_server_when_it_is_down()
    {
        e2p g = Connect();
        Assert.True(Api.IsConnection);
        // GetTime returns the server's clock; only its date is compared with the local one.
        Assert.Equal(DateTime.Today, DataBase.GetTime().Date);

        string port = DataBase._serverport;
        // Port 1 has no server behind it, so the Init below cannot connect.
        DataBase._serverport = "1";
        try
        {
            g.Init();
            // The connection attempt settles after Init returns, so the test waits two seconds
            // before reading IsDbOk.
            Thread.Sleep(2000);
            Assert.False(g.IsDbOk); // Program.Main warns on this
        }
        finally
        {
            // The static port is shared by every test, so it is restored even when the assert
            // fails.
            DataBase._serverport = port;
        }
    }

    [Fact]
    public void Industry_settings_are_saved_and_read_back()
    {
        e2p g = e2p.Instance;
        string down = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bv_down_" + Run);
        string up = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bv_up_" + Run);
        System.IO.Directory.CreateDirectory(down);
        System.IO.Directory.CreateDirectory(up);
        // A known old value lets the check inside the third step show that the two refused saves
        // left machineNo unchanged.
        g.machineNo = "M-old";

        Ui.Drive(() => g.ShowIndustroy_GUI(0),
            ("frmIndustroy", f =>
            {
                // A machine number of a single space is refused with a message box, and the
                // settings dialog stays open for the next step.
                Ui.Set(f, "txtMachineNo", " ");
                Ui.Click(f, "btnSetting");
            }),
            ("MessageBoxForm", f => f.Close()),
            ("frmIndustroy", f =>
            {
                Ui.Set(f, "txtMachineNo", "M-7");
                Ui.Set(f, "txtOperateNo", "W-3");
                // This folder is never created, so the save is refused again for the missing
                // download path.
                Ui.Set(f, "txt_e2p_down_load_path", up + "_missing");
                Ui.Click(f, "btnSetting");
            }),
            ("MessageBoxForm", f => f.Close()),
            ("frmIndustroy", f =>
            {
                Assert.Equal("M-old", g.machineNo);
                Ui.Set(f, "txt_e2p_down_load_path", down);
                Ui.Set(f, "txt_e2d_up_load_path", up);
                ((CheckBox)f.Controls.Find("chbIndustroy", true)[0]).Checked = true;
                Ui.Click(f, "btnSetting");
                // The close is queued behind the click that Ui.Click queued, so the save runs
                // before the dialog closes.
                f.BeginInvoke((Action)f.Close);
            }));

        // Everything is blanked in memory before Init, so the values asserted below can only come
        // from the saved settings.
        g.machineNo = g.OperateWorkerNo = g.e2p_download_path = g.e2d_upload_path = "";
        g.IsEnabled = false;
        g.Init();
        Assert.True(g.IsEnabled);
        Assert.Equal("M-7", g.machineNo);
        Assert.Equal("W-3", g.OperateWorkerNo);
        Assert.Equal(down, g.e2p_download_path);
        Assert.Equal(up, g.e2d_upload_path);
    }

    [Fact]
    public void E2p_uploaded_after_login_exists_and_downloads_the_same_bytes()
    {
        e2p g = Connect();
        g.machineNo = "M1";
        string no = "WP" + Run;
        byte[] program = System.Text.Encoding.UTF8.GetBytes("measuring program " + Run);
        bool uploaded = false;
        // The handler calls Upload with the program bytes and keeps its result; the dialog raises
        // UploadEvent once the login succeeds.
        Action upload = () => uploaded = g.Upload(program);
        g.UploadEvent += upload;
        try
        {
            // Upload dialog, click, login window, credentials: after the last step Drive still
            // waits for both dialogs to close themselves, and times out after 30 seconds if they
            // stay open.
            Ui.Drive(() => g.ShowUpload_e2p_GUI(0),
                ("frmUpload_e2p", f =>
                {
                    Ui.Set(f, "txtWorkProcessNo", no);
                    Ui.Click(f, "btnUpload_e2p");
                }),
                ("frmLogoin", f =>
                {
                    Ui.Set(f, "txtName", Manager);
                    Ui.Set(f, "txtPassword", Password);
                    Ui.Click(f, "btn登录");
                }));
        }
        finally
        {
            g.UploadEvent -= upload;
        }
        Assert.True(uploaded);
        // A successful login leaves the manager's number in e2p.
        Assert.Equal(Manager, g.ManagerNo);
        // CheckIsExist takes no argument and uses the work process number held in e2p; setting
        // workProcessNo further down shows this.
        Assert.True(g.CheckIsExist());

        byte[] got = null;
        bool downloaded = false;
        Action download = () => downloaded = g.Download(out got);
        g.DownloadEvent += download;
        try
        {
            Ui.Drive(() => g.ShowDownload_e2p_GUI(0),
                ("frmDownload_e2p", f =>
                {
                    Ui.Set(f, "txtWorkProcessNo", no);
                    Ui.Click(f, "btn_download_e2p");
                }));
        }
        finally
        {
            g.DownloadEvent -= download;
        }
        Assert.True(downloaded);
        Assert.Equal(program, got);
        // The downloaded file is named from the work number, manager and machine, for example
        // WP1a2b_mgr_M1.e2p in the download path.
        Assert.True(System.IO.File.Exists(g.e2p_download_path + "\\" + no + "_" + Manager + "_M1.e2p"));

        // The number is taken now: a repeated upload becomes version 2, the number for it is new.
        string newNo;
        int rows;
        // For a number already stored once, rows is 1 and the suggested number gets a version
        // suffix: WP1a2b becomes WP1a2b_V2.
        Assert.True(g.CheckRepeatWorkProcessNo(out newNo, out rows));
        Assert.Equal(1, rows);
        Assert.Equal(no + "_V2", newNo);
        byte[] second = System.Text.Encoding.UTF8.GetBytes("measuring program, second version");
        Assert.True(g.Upload(second));
        // Download after a second Upload returns the second bytes, so it reads the latest upload.
        Assert.True(g.Download(out got));
        Assert.Equal(second, got);

        // A number never uploaded: existence check, repeat check and download all return false.
        g.workProcessNo = "WP-none-" + Run;
        Assert.False(g.CheckIsExist());
        Assert.False(g.CheckRepeatWorkProcessNo(out newNo, out rows));
        Assert.False(g.Download(out got));
    }

    [Fact]
    public void Login_is_refused_for_a_wrong_password_or_without_upload_right()
    {
        e2p g = Connect();
        string no = "WP-refused-" + Run;
        bool raised = false;
        // The handler only records that the event was raised; a refused login must never raise it.
        Action upload = () => raised = true;
        g.UploadEvent += upload;
        try
        {
            // Wrong password: a message box, then the login window and the upload dialog are
            // closed by hand, because neither closes on its own.
            Ui.Drive(() => g.ShowUpload_e2p_GUI(0),
                ("frmUpload_e2p", f =>
                {
                    Ui.Set(f, "txtWorkProcessNo", no);
                    Ui.Click(f, "btnUpload_e2p");
                }),
                ("frmLogoin", f =>
                {
                    Ui.Set(f, "txtName", Manager);
                    Ui.Set(f, "txtPassword", "wrong");
                    Ui.Click(f, "btn登录");
                }),
                ("MessageBoxForm", f => f.Close()),
                ("frmLogoin", f => f.Close()),
                ("frmUpload_e2p", f => f.Close()));
        }
        finally
        {
            g.UploadEvent -= upload;
        }
        // The refused login leaves IsLoginOk false, raises no event, sets no manager and stores
        // nothing under the number.
        Assert.False(frmLogoin.IsLoginOk);
        Assert.False(raised);
        Assert.Equal("", g.ManagerNo);
        Assert.False(g.CheckIsExist());

        DataBase.ExecuteSQL("delete from manager where ManagerNo=@n", "@n", "viewer");
        // A second manager with the same password but upload_power 0, so get_upload_power is seen
        // to check the right as well as the password.
        DataBase.ExecuteSQL("insert into manager (ManagerNo, password, upload_power) values (@n, @p, 0)", "@n", "viewer", "@p", Password);
        Assert.False(Api.get_upload_power("viewer", Password));
        Assert.True(Api.get_upload_power(Manager, Password));
    }

    static List<e2d_ele_item> Measured(string productNo, string serialNo)
    {
        // The first item carries the product number in item[0] and the serial number in item[1] as
        // measured values.
        e2d_ele_item part = new e2d_ele_item { id = 0, FLAG = 52 };
        part.item[0].Meas = productNo;
        part.item[1].Meas = serialNo;
        e2d_ele_item circle = new e2d_ele_item { id = 1, FLAG = 3, ItemName = "C1" };
        // The name is given with spaces and capitals; the database check expects it stored as
        // dia_a.
        circle.item[0].Name = " Dia A ";
        circle.item[0].Meas = "10.012";
        circle.item[0].Stand = "10.000";
        return new List<e2d_ele_item> { part, circle };
    }

    static DataSet ReadE2d(string fileName)
    {
        DataSet ds = new DataSet();
        // ReadXml builds the tables from the file's element names, so the header and each item
        // become tables looked up by name.
        ds.ReadXml(fileName);
        return ds;
    }

    [Fact]
    public void E2d_filled_and_uploaded_goes_to_the_database_and_the_xml_file()
    {
        e2p g = Connect();
        e2d d = e2d.Instance;
        g.workProcessNo = "WP-e2d-" + Run;
        g.machineNo = "M2";
        g.OperateWorkerNo = "W7";
        // Two parts go in one FillData call; the checks below show that each serial is stored only
        // with its own product number.
        d.FillData(Measured("P-" + Run, "S5").Concat(Measured("Q-" + Run, "S6")).ToList());
        Action upload = () =>
        {
            // The handler keeps Upload's result and clears IsUploadDoing; the dialog must close
            // after the click, or Drive times out.
            d.IsUploadDoneOk = d.Upload();
            d.IsUploadDoing = false;
        };
        d.UploadEvent += upload;
        try
        {
            Ui.Drive(() => g.ShowAutoUpload_e2d_GUI(0),
                ("frmAutoUpload_e2d", f => Ui.Click(f, "btn_upload_e2d")));
        }
        finally
        {
            d.UploadEvent -= upload;
        }
        Assert.True(d.IsUploadDoneOk);
        Assert.True(d.CheckIsExist("P-" + Run, "S5"));
        Assert.False(d.CheckIsExist("P-" + Run, "S6"));
        Assert.True(d.CheckIsExist("Q-" + Run, "S6"));

        string xml = DataBase.GetField("select e2d_xml from e2d_data where productNo=@p and serialNo=@s", "", new System.Collections.Hashtable { { "@p", "P-" + Run }, { "@s", "S5" } });
        // The stored XML holds the cleaned item name and has no e2d_upload header element.
        Assert.Contains("dia_a", xml);
        Assert.DoesNotContain("e2d_upload", xml);

        // The file name joins work number, product, serial, machine and worker, for example
        // WP-e2d-1a2b_P-1a2b_S5_M2_W7.XML.
        DataSet file = ReadE2d(g.e2d_upload_path + "\\" + g.workProcessNo + "_P-" + Run + "_S5_M2_W7.XML");
        DataRow header = file.Tables["e2d_upload"].Rows[0];
        Assert.Equal("P-" + Run, header["productNo"]);
        Assert.Equal(g.workProcessNo, header["workProcessNo"]);
        // The first row of table "1" carries 10.012, the measured value given to the circle in
        // Measured.
        Assert.Equal("10.012", file.Tables["1"].Rows[0]["测量值"]);
    }

    [Fact]
    public void Manually_uploaded_e2d_file_shows_its_numbers_and_is_overwritten_on_yes()
    {
        e2p g = Connect();
        e2d d = e2d.Instance;
        string productNo = "PM-" + Run;
        g.workProcessNo = "WP-man-" + Run;
        g.machineNo = "M3";
        g.OperateWorkerNo = "W8";
        d.FillData(Measured(productNo, "S1"));
        string port = DataBase._serverport;
        // With the port at 1, Upload cannot reach the server and returns false.
        DataBase._serverport = "1"; // the server went away after the check
        bool stored = d.Upload();
        DataBase._serverport = port;
        Assert.False(stored);
        d.FillData(Measured(productNo, "S1"));
        // With IsDbOk false, Upload returns true but writes no row, as the following check shows;
        // only the XML file used below is produced.
        g.IsDbOk = false; // saved to the file only, as with the server down
        Assert.True(d.Upload());
        g.IsDbOk = true;
        Assert.False(d.CheckIsExist(productNo, "S1"));
        string fileName = g.e2d_upload_path + "\\" + g.workProcessNo + "_" + productNo + "_S1_M3_W8.XML";
        // ResolveXML is private; it loads the file as choosing it in the open-file dialog would.
        Action<Form> load = f => f.GetType().GetMethod("ResolveXML", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { fileName });

        int boxes = 0;
        // The first click stores the file and shows one message box. The second finds the row,
        // asks whether to overwrite, and is answered Yes before a last box; three boxes in all.
        Ui.Drive(() => g.ShowManuallyUpload_e2d_GUI(1),
            ("frmManuallyUpload_e2d", f =>
            {
                load(f); // the file chosen in the open-file dialog
                Assert.Equal(productNo, f.Controls.Find("txt产平型号", true)[0].Text);
                Assert.Equal("M3", f.Controls.Find("txt机床号", true)[0].Text);
                Assert.Equal(g.workProcessNo, f.Controls.Find("txt工序号", true)[0].Text);
                Ui.Click(f, "btn_upload_e2d");
            }),
            ("MessageBoxForm", f => { boxes++; f.Close(); }),
            ("frmManuallyUpload_e2d", f =>
            {
                load(f);
                Ui.Click(f, "btn_upload_e2d");
            }),
            ("MessageBoxForm", f => { boxes++; f.DialogResult = DialogResult.Yes; }),
            ("MessageBoxForm", f => { boxes++; f.Close(); }),
            ("frmManuallyUpload_e2d", f => f.Close()));
        Assert.Equal(3, boxes);
        Assert.True(d.CheckIsExist(productNo, "S1"));
        // After the overwrite there is still exactly one row for the product, so Yes replaces the
        // row rather than adding one.
        Assert.Equal(1, DataBase.GetRowCount("select count(*) from e2d_data where productNo=@p", "@p", productNo));
    }

    [Fact]
    public void Serial_number_input_needs_both_numbers()
    {
        e2p g = e2p.Instance;
        // The product number is cleared, so the first OK click finds both numbers empty.
        e2d.Instance.productNo = "";
        string serialNo = "";
        bool ok = false;
        // The first OK is refused without a message box, since Drive would otherwise wait on that
        // box and time out; only after the timestamp button fills a 14-digit serial does OK close
        // the dialog.
        Ui.Drive(() => ok = g.ShowInputSerialN_GUI(0, ref serialNo),
            ("frmInputSerialNo", f => Ui.Click(f, "btnOk")),
            ("frmInputSerialNo", f =>
            {
                Ui.Set(f, "txtProductNo", "P9");
                Ui.Click(f, "btn产生时间戳序列号");
                Ui.Click(f, "btnOk");
            }));
        Assert.True(ok);
        Assert.Matches(@"^\d{14}$", serialNo);
        Assert.Equal("P9", e2d.Instance.productNo);
    }
}

/// <summary>
/// Runs the forms on one UI thread for all tests and drives a modal dialog: each step waits until a
/// window of its type is the last one shown, then acts on it.
/// </summary>
static class Ui
{
    /// <summary>
    /// Queue of work for the UI thread; each Drive call adds one item, and the items run one after
    /// another.
    /// </summary>
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Ui()
    {
        // The thread consumes the queue forever; being a background thread, it does not keep the
        // test process alive.
        Thread t = new Thread(() =>
        {
            foreach (Action a in work.GetConsumingEnumerable())
            {
                a();
            }
        });
        t.IsBackground = true;
        // Windows Forms dialogs need a single-threaded apartment.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
    }

    /// <summary>
    /// Runs show on the UI thread and blocks the calling test until it returns, then rethrows the
    /// first error a step or timeout produced.
    /// </summary>
    public static void Drive(Action show, params (string form, Action<Form> act)[] steps)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        work.Add(() =>
        {
            int next = 0;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // A Windows Forms timer ticks on the UI thread inside the modal loop that show starts,
            // so steps run while ShowDialog is still blocking.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible form in OpenForms is taken as the newest window, which is the
                // one that is currently modal.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (DateTime.Now > deadline)
                {
                    // Only the first error is kept. Closing the top window on every tick unwinds
                    // nested dialogs one per 100 ms until show returns.
                    error = error ?? new TimeoutException("waiting for " + (next < steps.Length ? steps[next].form : "the dialog to close") + ", shown: " + top?.GetType().Name);
                    top?.Close();
                    return;
                }
                // Until a window with the next step's type name is on top, the tick does nothing,
                // for example while a dialog is still opening.
                if (top == null || next >= steps.Length || top.GetType().Name != steps[next].form)
                {
                    return;
                }
                try
                {
                    // next is advanced before the step runs, so a step that throws is not retried.
                    steps[next++].act(top);
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                    // A deadline in the past sends the next tick into the timeout branch, which
                    // closes the windows and ends show.
                    deadline = DateTime.MinValue;
                }
            };
            timer.Start();
            try
            {
                show();
                // show returning with steps left means the dialog closed before it reached them.
                if (next < steps.Length)
                {
                    error = error ?? new Exception("dialog closed before step " + steps[next].form);
                }
            }
            catch (Exception ex)
            {
                error = error ?? ex;
            }
            timer.Dispose();
            done.Set();
        });
        done.Wait();
        if (error != null)
        {
            // Rethrown on the test thread, with the original error kept as the inner exception.
            throw new Exception(error.Message, error);
        }
    }

    public static void Set(Form f, string name, string text)
    {
        // Find searches nested controls; if no control has the name, indexing throws, and inside a
        // step Drive reports that error.
        f.Controls.Find(name, true)[0].Text = text;
    }

    /// <summary>Clicks from the message loop, so that a dialog the click opens is driven too.</summary>
    public static void Click(Form f, string name)
    {
        Button b = (Button)f.Controls.Find(name, true)[0];
        // Click returns at once, so the step ends and the timer can answer a dialog the click
        // opens.
        f.BeginInvoke((Action)b.PerformClick);
    }
}
