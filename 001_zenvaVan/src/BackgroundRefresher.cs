/*
 * Polls the database on a worker thread and, when the poll returns a positive value, opens a
 * DataForm owned by the given parent form. The constructor opens one DbSession2 that the polling
 * query and every opened DataForm share. Start must run before Stop, which aborts the thread. Each
 * pass queries only when AppSettings.csk and AppSettings.csv are both true, then sleeps demoSpan
 * milliseconds.
 */
using System;
using System.Windows.Forms;

using System.Threading;
using System.Data;

using Npgsql;

using Newtonsoft.Json;

sealed class BackgroundRefresher {
     
    private DbSession2 con;
    
    
    private QueryRunner c;

    
    

    private Thread demoThread;//定義 
    
    private int demoSpan;

    
    private delegate void RefreshCallback();//定義
    
    private RefreshCallback demoHandler;//定義  
    
    private DataForm frm;

    
    private Form parent;
    
    public BackgroundRefresher(Form f) {

        con = new DbSession2();
        con.hou(ConnectionSettings.wgc.zcz());
        con.hov();
        
        c = new QueryRunner(con);

        parent = f;

        demoHandler = new RefreshCallback(DemoProc);//定義
        demoSpan = AppSettings.csw;
        
    }

    //스레드

    public void Start() {
        demoThread = new Thread(new ThreadStart(Proc));//定義
        demoThread.Start();
    }

    public void Stop() {
        try {
            demoThread.Abort();
        } catch (Exception) { }
    }

    private void Proc() {
        
        double cnt = 0;

        while (true) {

            // Any exception in a pass is swallowed so polling continues, and the sleep still runs.
            try {
                if (AppSettings.csk) {
                    if (AppSettings.csv) {
                        cnt = CheckTermAtkLog();
                    } else {

                        cnt = 0;
                    }
                } else {

                    cnt = 0;
                }

                // The form is opened on the UI thread through Invoke; when InvokeRequired is
                // false, no form opens in this pass.
                if (cnt > 0 && !ValueConverter.IsFormOpen(StringTable.goq(-1823340202)) && parent.InvokeRequired) {
                    parent.Invoke(demoHandler);
                }

            } catch (Exception) {
            }
            
            Thread.Sleep(demoSpan);
            
        }
        
    }
    
    private double CheckTermAtkLog() {

        double rtn_val;
        
        string sql;

        sql = StringTable.goq(-1823340220) + AppSettings.crw + StringTable.goq(-1823340140) + AppSettings.crw.ToString() + StringTable.goq(-1823339920);

        rtn_val = 0;


        DateTime dt = DateTime.Today;


        DateTime fromDate, toDate;

        PageCache.GetMonthRange(dt, out fromDate, out toDate);

        c = new QueryRunner(con);

        c.ofu(sql);
        c.ofu(StringTable.goq(-1823339406), fromDate);
        c.ofu(StringTable.goq(-1823339395), dt);

        DataTable dtb = null;
        rtn_val = 0;

        // A positive return from this call yields 0 without reading the table.
        if (c.ofu(StringTable.goq(-1823345680), ref dtb) > 0) {

            return rtn_val;
            
        }

        foreach (DataRow row in dtb.Rows) {

            // Each row overwrites the result, so the last row's value is returned, and an empty
            // table gives 0.
            rtn_val = ValueConverter.yql(row[StringTable.goq(-1823339411)]);

        }
        
        return rtn_val;
    }

    private void DemoProc() {

        // A new form is created on the shared session only when no earlier one is still open.
        if (frm != null && !frm.IsDisposed) {
            return;
        }
        frm = new DataForm(con);
        frm.Show(parent);
        
    }

}
