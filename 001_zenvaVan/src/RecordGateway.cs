/*
 * Reads and writes records keyed by codes such as cod_cli, dep_cli, cod_item and cod_doc, through
 * a shared data-access object and an AllocationEngine built from one ConnectionSettings2. Many
 * operations come in pairs. One method builds a command on objConexion and runs it at once. Its
 * Queue or Build twin hands matching steps to a caller's RecordWriter through dly and a closing
 * parameterless dlz, and leaves running them to the caller. Reads end with the uf overload that
 * fills a DataTable, and a return code above zero sends each method back with its default result.
 * Several methods pick table or field names from tipo_cbte using the same groups of StringLookup
 * codes, and the lookup methods fall back to a FindDialog when a code does not match the rows they
 * need.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Drawing;

    /// <summary>
    /// Internal and sealed. Its only state is the three helpers below, and LoadRecordParts can swap
    /// one of them at run time, so every method depends on which objConexion is current.
    /// </summary>
    internal sealed class RecordGateway
    {
        /// <summary>
        /// Kept after construction so that LoadRecordParts can build a new DataAccess from the same
        /// settings.
        /// </summary>
        private ConnectionSettings2 pgSistema;
        /// <summary>
        /// Used by every synchronous method. Each one makes a run of calls on it: first the command
        /// text, then named values, then the uf overload that fills a DataTable, or ug, or uh.
        /// </summary>
        private DataAccess objConexion;
        /// <summary>
        /// Its msz method supplies the mode text that decides whether a quantity is multiplied or
        /// divided in SaveTransaction, QueueTransactionCommand and FetchConvertedAmount.
        /// </summary>
        private AllocationEngine objPreferencias;
        private ValueConverter Md = new ValueConverter();
        /// <summary>
        /// Both helpers are created here from the same pgsis, so they share one set of connection
        /// settings for the life of the gateway.
        /// </summary>
        public RecordGateway(ConnectionSettings2 pgsis)
        {
            pgSistema = pgsis;
            objConexion = new DataAccess(pgSistema);
            objPreferencias = new AllocationEngine(pgSistema);
        }

        /// <summary>
        /// Discounts the quantity, converts it with the measure factor and runs one command right
        /// away. Returns 0 when ug completes and 1 when ug throws. Exceptions from msz or from the
        /// earlier uf calls are not caught and reach the caller.
        /// </summary>
        public int SaveTransaction(string cod_cli, string nom_ope, double cantidad, double prc_desc_cli, string cod_med, double cant_med)
        {
            int resp = -1;
            double real_product = 0;
            string med_stock = objPreferencias.msz(cod_med);

            // The discount is a percentage, not a fraction: prc_desc_cli 15 on cantidad 200 gives
            // 200 - 0.15 * 200 = 170. A discount of zero or less leaves cantidad as passed.
            if (prc_desc_cli > 0)
            {
                cantidad = cantidad - (prc_desc_cli / 100) * cantidad;
            }

            // The alk(-374572859) mode, or an empty mode from msz, multiplies: 170 units at
            // cant_med 12 gives 2040. A mode matching neither this branch nor the next leaves
            // real_product at 0, and that 0 is what gets written.
            if (med_stock.Equals(StringLookup.alk(-374572859)) || med_stock.Equals(String.Empty))
            {
                real_product = cantidad * cant_med;
            }
            else if (med_stock.Equals(StringLookup.alk(-374601471)))
            {
                // The alk(-374601471) mode divides: 170 / 12 is about 14.17. Because these are
                // doubles, cant_med 0 gives infinity, or NaN when cantidad is also 0, rather than
                // an exception.
                real_product = cantidad / cant_med;
            }

            // The command text is passed first, then one uf call per named value in a fixed order.
            // The AppSettings.bur setting is also passed as a value.
            objConexion.uf(StringLookup.alk(-374865593));
            objConexion.uf(StringLookup.alk(-374865784), real_product);
            objConexion.uf(StringLookup.alk(-374554209), cod_cli);
            objConexion.uf(StringLookup.alk(-374532431), nom_ope);
            objConexion.uf(StringLookup.alk(-374453478), AppSettings.bur);
            // Only ug is inside the try, so resp leaves this block as 0 or 1 and the starting -1
            // is never returned.
            try
            {
                objConexion.ug();
                resp = 0;
            }
            catch (Exception)
            {
                resp = 1;
            }
            return resp;
        }

        /// <summary>
        /// Works out real_product exactly as SaveTransaction does, but puts the command into the
        /// caller's RecordWriter instead of running it, and always returns 0. The value names given
        /// to dlz come from different StringLookup entries than the uf names in SaveTransaction, so
        /// keep each set matched to its own method when editing.
        /// </summary>
        public int QueueTransactionCommand(string cod_cli, string nom_ope, double cantidad, double prc_desc_cli, string cod_med, double cant_med, ref RecordWriter PostgreSQL_)
        {
            int resp = 0;

            double real_product = 0;
            string sql_cad = string.Empty;
            string med_stock = objPreferencias.msz(cod_med);

            // Same percentage discount as SaveTransaction. Change both formulas together, or the
            // immediate and queued paths will store different amounts.
            if (prc_desc_cli > 0)
            {
                cantidad = cantidad - (prc_desc_cli / 100) * cantidad;
            }

            // Same multiply-or-divide rule as SaveTransaction, including the result of 0 for an
            // unrecognised mode.
            if (med_stock.Equals(StringLookup.alk(-374572859)) || med_stock.Equals(String.Empty))
            {
                real_product = cantidad * cant_med;
            }
            else if (med_stock.Equals(StringLookup.alk(-374601471)))
            {
                real_product = cantidad / cant_med;
            }

            sql_cad = StringLookup.alk(-374865593);

            // The writer entry is opened with BatchKind.Query, then given the command text, then
            // each named value through dlz. The parameterless dlz call closes it. Every Queue
            // method here follows this same order.
            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_cad);
            PostgreSQL_.dlz(StringLookup.alk(-374865762), real_product);
            PostgreSQL_.dlz(StringLookup.alk(-374550543), cod_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374550746), nom_ope);
            PostgreSQL_.dlz(StringLookup.alk(-374865771), AppSettings.bur);

            PostgreSQL_.dlz();

            return resp;
        }

        /// <summary>
        /// Reads one value for cod_cli and dep_cli, then multiplies or divides it by iva_hac_val
        /// according to the mode msz gives for ope_his, and rounds to AppSettings.bur digits. A
        /// read code above zero returns -1 unrounded. An empty result returns -1 after rounding.
        /// </summary>
        public double FetchConvertedAmount(string cod_cli, string dep_cli, string ope_his, double iva_hac_val)
        {
            double resp_;
            string sql_ = string.Empty;
            resp_ = -1;
            double v_var1 = 0;
            string tipo_retencion = objPreferencias.msz(ope_his);

            // The command text is joined from three StringLookup pieces, in this order.
            sql_ = StringLookup.alk(-374865687);
            sql_ += StringLookup.alk(-374865890);
            sql_ += StringLookup.alk(-374849613);

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374521551), cod_cli);
            objConexion.uf(StringLookup.alk(-374532431), dep_cli);

            DataTable tabla = null;
            // When the table-filling read reports a code above zero, the method returns -1 at
            // once, before the rounding step.
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref tabla);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (tabla.Rows.Count > 0)
            {
                // Only the first row is read, and any further rows are ignored.
                v_var1 = ValueConverter.wmi(tabla.Rows[0][StringLookup.alk(-374521374)]);
                try
                {
                    // With a read value of 40 and iva_hac_val 1.12, multiply mode gives 44.8 and
                    // divide mode gives 40 / 1.12, about 35.71 before rounding. An unrecognised
                    // mode leaves resp_ at -1.
                    if (tipo_retencion.Equals(StringLookup.alk(-374572859)) || tipo_retencion.Equals(String.Empty))
                    {
                        resp_ = v_var1 * iva_hac_val;
                    }
                    else if (tipo_retencion.Equals(StringLookup.alk(-374601471)))
                    {
                        resp_ = v_var1 / iva_hac_val;
                    }
                }
                catch (Exception)
                {
                    resp_ = 0;
                }
            }

            // Math.Round needs AppSettings.bur between 0 and 15, or it throws
            // ArgumentOutOfRangeException. With bur 2, 35.714 becomes 35.71, and it uses banker's
            // rounding at exact midpoints.
            resp_ = Math.Round(resp_, AppSettings.bur);

            return resp_;
        }

        /// <summary>
        /// Passes all six inputs as named values to one read and returns the first row's value
        /// rounded to AppSettings.bur digits. A failed read returns 0 before rounding, and an empty
        /// result also ends as 0.
        /// </summary>
        public double FetchRoundedAmount(string cod_cli, string dep_cli, string cod_med, double cant_med, string cod_lista, double precio)
        {
            double resp_ = 0;

            objConexion.uf(StringLookup.alk(-374849571));
            objConexion.uf(StringLookup.alk(-374521551), cod_cli);
            objConexion.uf(StringLookup.alk(-374849680), dep_cli);
            objConexion.uf(StringLookup.alk(-374554161), cod_med);
            objConexion.uf(StringLookup.alk(-374849701), cant_med);
            objConexion.uf(StringLookup.alk(-374849875), cod_lista);
            objConexion.uf(StringLookup.alk(-374849862), precio);

            DataTable dt_temp = null;
            // The early return skips the rounding, which makes no difference because the value is
            // still 0.
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            // A null table and an empty table both leave resp_ at 0.
            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521288)]);
            }
            dt_temp = null;
            resp_ = Math.Round(resp_, AppSettings.bur);
            return resp_;
        }

        /// <summary>
        /// Same shape as FetchRoundedAmount but with two integer filters, and the result is not
        /// rounded. It returns 0 on a failed read or when there are no rows, otherwise the first
        /// row's value as given by wmi.
        /// </summary>
        public double FetchNumericValue(string cod_cli, string dep_cli, int valor1, int valor2)
        {
            double resp_ = 0;

            objConexion.uf(StringLookup.alk(-374849909));
            objConexion.uf(StringLookup.alk(-374521551), cod_cli);
            objConexion.uf(StringLookup.alk(-374849852), dep_cli);
            objConexion.uf(StringLookup.alk(-374849834), valor1);
            objConexion.uf(StringLookup.alk(-374850007), valor2);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374537613)]);
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Returns true only when the read succeeds and at least one row comes back. A failed read
        /// and an empty result both give false, so callers cannot tell those two apart.
        /// </summary>
        public bool RecordExists(string cod_cli, string dep_cli)
        {
            DataTable dt_temp;
            bool resp_ = false;
            objConexion.uf(StringLookup.alk(-374849988));
            objConexion.uf(StringLookup.alk(-374849932), cod_cli);
            dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = true;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Chooses one of two command texts from tipo_cbte and reports whether the read returns any
        /// row. Five tipo_cbte codes share the first text and alk(-374457020) uses the second. The
        /// result is false on a failed read, as in RecordExists.
        /// </summary>
        public bool RecordExistsForCode(string cod_cli, string dep_cli, string tipo_cbte)
        {
            DataTable dt_temp;
            bool resp_ = false;

            string tabla_dep = string.Empty;

            // String == compares ordinally and is case-sensitive, so a code with different casing
            // or surrounding spaces matches neither group.
            if (tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457184) || tipo_cbte == StringLookup.alk(-374481669))
            {
                tabla_dep = StringLookup.alk(-374849988);
            }
            else if (tipo_cbte == StringLookup.alk(-374457020))
            {
                tabla_dep = StringLookup.alk(-374849980);
            }

            objConexion.uf(tabla_dep);
            objConexion.uf(StringLookup.alk(-374849932), cod_cli);

            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = true;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Same as RecordExistsForCode, except that all six tipo_cbte codes, including
        /// alk(-374457020), share a single command text.
        /// </summary>
        public bool HasCodedRecord(string cod_cli, string dep_cli, string tipo_cbte)
        {
            DataTable dt_temp;
            bool resp_ = false;

            string tabla_dep = string.Empty;

            if (tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457184) || tipo_cbte == StringLookup.alk(-374481669) || tipo_cbte == StringLookup.alk(-374457020))
            {
                tabla_dep = StringLookup.alk(-374850072);
            }

            objConexion.uf(tabla_dep);
            objConexion.uf(StringLookup.alk(-374849932), cod_cli);

            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = true;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Returns 2 when the first row's count value is above zero. Returns 3 when the read
        /// succeeds but leaves no table. Returns -1 for a failed read or a count of zero or less.
        /// The three keys and tipo_cbte are bound as named values.
        /// </summary>
        public int ResolveStatusCode(string cod_cli, string dep_cli, string tipo_cbte)
        {
            DataTable dt_temp;
            int resp_ = -1;

            objConexion.uf(StringLookup.alk(-374850292));
            objConexion.uf(StringLookup.alk(-374849932), cod_cli);
            objConexion.uf(StringLookup.alk(-374521551), dep_cli);
            objConexion.uf(StringLookup.alk(-374850308), tipo_cbte);

            dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null)
            {
                // Rows[0] is read without a row check, so the table must hold at least one row
                // here. An empty table throws IndexOutOfRangeException.
                int v_var1 = ValueConverter.wmj(dt_temp.Rows[0][StringLookup.alk(-374600381)]);
                if (v_var1 > 0)
                {
                    resp_ = 2;
                }
            }
            else
            {
                resp_ = 3;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Builds its command text from parts chosen by tipo_cbte, binds cod_cli, cod_item and
        /// tipo_cbte, and reads back a count. The result codes are the same as ResolveStatusCode: 2
        /// for a positive count, 3 for no table, otherwise -1.
        /// </summary>
        public int SaveCodedEntry(string cod_cli, string dep_cli, string cod_item, string tipo_cbte)
        {
            string[] partes;
            int resp_ = -1;

            string sql_ = string.Empty;
            string nom_campo = string.Empty;
            string nom_tabla = string.Empty;

            // There are three groups. Four codes share the first table-and-field pair,
            // alk(-374457184) gets the second and alk(-374457020) the third. Any other code leaves
            // both names empty when they are joined below.
            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_tabla = StringLookup.alk(-374850356);
                nom_campo = StringLookup.alk(-374850337);
            }
            else if (tipo_cbte == StringLookup.alk(-374457184))
            {
                nom_tabla = StringLookup.alk(-374850352);
                nom_campo = StringLookup.alk(-374850526);
            }
            else if (tipo_cbte == StringLookup.alk(-374457020))
            {
                nom_tabla = StringLookup.alk(-374850507);
                nom_campo = StringLookup.alk(-374850553);
            }

            // The five parts are joined in order: fixed text, table name, fixed text, field name,
            // fixed text. Changing the order or the count changes the command that runs.
            partes = new string[5];
            partes[0] = StringLookup.alk(-374850537);
            partes[1] = nom_tabla;
            partes[2] = StringLookup.alk(-374850624);
            partes[3] = nom_campo;
            partes[4] = StringLookup.alk(-374850758);
            sql_ = string.Concat(partes);

            // Only the alk(-374457020) kind gets one more piece, added after the joined parts.
            // ResolveStatusByKind applies the same extra piece.
            if (tipo_cbte.Equals(StringLookup.alk(-374457020)))
            {
                sql_ += StringLookup.alk(-374850710);
            }

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374850725), cod_cli);
            objConexion.uf(StringLookup.alk(-374850898), cod_item);
            objConexion.uf(StringLookup.alk(-374850308), tipo_cbte);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            // As in ResolveStatusCode, Rows[0] is read directly, so a table with no rows throws
            // here.
            if (dt_temp != null)
            {
                int v_var1 = ValueConverter.wmj(dt_temp.Rows[0][StringLookup.alk(-374600381)]);
                if (v_var1 > 0)
                {
                    resp_ = 2;
                }
            }
            else
            {
                resp_ = 3;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Same count-and-status pattern as SaveCodedEntry, but only the table name depends on
        /// tipo_cbte, and only cod_cli and tipo_cbte are bound. Results: 2 for a positive count, 3
        /// for no table, otherwise -1.
        /// </summary>
        public int ResolveStatusByKind(string cod_cli, string tipo_cbte)
        {
            int resp_ = -1;
            string sql_ = string.Empty;
            string nom_tabla = string.Empty;

            // Unlike SaveCodedEntry, this method maps alk(-374457175) and leaves alk(-374457184)
            // unmapped, so that code reaches the join with an empty table name.
            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_tabla = StringLookup.alk(-374850356);
            }
            else if (tipo_cbte == StringLookup.alk(-374457020))
            {
                nom_tabla = StringLookup.alk(-374850507);
            }
            else if (tipo_cbte == StringLookup.alk(-374457175))
            {
                nom_tabla = StringLookup.alk(-374850882);
            }

            // A single fixed closing piece takes the place of the field-name section that
            // SaveCodedEntry uses.
            sql_ = StringLookup.alk(-374850537) + nom_tabla + StringLookup.alk(-374850931);

            if (tipo_cbte.Equals(StringLookup.alk(-374457020)))
            {
                sql_ += StringLookup.alk(-374850710);
            }

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374850725), cod_cli);
            objConexion.uf(StringLookup.alk(-374850308), tipo_cbte);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null)
            {
                int v_var1 = ValueConverter.wmj(dt_temp.Rows[0][StringLookup.alk(-374600381)]);
                if (v_var1 > 0)
                {
                    resp_ = 2;
                }
            }
            else
            {
                resp_ = 3;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Runs an update whose first match name depends on tipo_cbte. Returns 0 when uh completes.
        /// When uh throws, it shows the exception message in an OK message box titled AppInfo.ezh
        /// and returns 1.
        /// </summary>
        public int ExecuteWithErrorDialog(string cod_cli, string tipo_cbte)
        {
            int resp_ = -1;
            string nom_campo;
            string msg_cad = string.Empty;
            nom_campo = string.Empty;

            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_campo = StringLookup.alk(-374850356);
            }
            else if (tipo_cbte == StringLookup.alk(-374457175))
            {
                nom_campo = StringLookup.alk(-374850882);
            }
            else if (tipo_cbte == StringLookup.alk(-374457020))
            {
                nom_campo = StringLookup.alk(-374850507);
            }

            // After the CallKind.Update call, each four-argument entry carries a name, the
            // alk(-374582135) text, a value and a trailing text. Every entry except the last ends
            // with alk(-374536798) and the last ends with an empty string, so keep that pattern
            // when adding entries.
            objConexion.uf(DataAccess.CallKind.Update, StringLookup.alk(-374449839));
            objConexion.uf(nom_campo, StringLookup.alk(-374582135), cod_cli, StringLookup.alk(-374536798));
            objConexion.uf(StringLookup.alk(-374850848), StringLookup.alk(-374582135), tipo_cbte, string.Empty);
            try
            {
                // uh's own return value is replaced on the next line, so a caller only ever sees 0
                // or 1.
                resp_ = objConexion.uh();
                resp_ = 0;
            }
            catch (Exception e_edgc)
            {
                resp_ = 1;
                // The message is a fixed prefix followed by the exception's Message. The stack
                // trace and inner exceptions are not shown.
                msg_cad = StringLookup.alk(-374850831) + e_edgc.Message;
                System.Windows.Forms.MessageBox.Show(msg_cad, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return resp_;
        }

        /// <summary>
        /// Gives the caller's RecordWriter the same update entries as ExecuteWithErrorDialog, in
        /// the same order, then closes them with dlz. There is no try block and no dialog, so any
        /// exception reaches the caller, and the result is always 0.
        /// </summary>
        public int BuildCommandBatch(string cod_cli, string tipo_cbte, ref RecordWriter PostgreSQL_)
        {
            int resp_ = 0;
            string nom_campo = string.Empty;

            // Same three-way mapping as ExecuteWithErrorDialog. Keep the two in step so that the
            // queued and immediate updates match the same records.
            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_campo = StringLookup.alk(-374850356);
            }
            else if (tipo_cbte == StringLookup.alk(-374457175))
            {
                nom_campo = StringLookup.alk(-374850882);
            }
            else if (tipo_cbte == StringLookup.alk(-374457020))
            {
                nom_campo = StringLookup.alk(-374850507);
            }

            PostgreSQL_.dly(RecordWriter.BatchKind.Update, StringLookup.alk(-374449839));
            PostgreSQL_.dly(nom_campo, StringLookup.alk(-374582135), cod_cli, StringLookup.alk(-374536798));
            PostgreSQL_.dly(StringLookup.alk(-374850848), StringLookup.alk(-374582135), tipo_cbte, string.Empty);

            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Updates one field chosen through TipoGrupo. It matches on cod_cli under a group-specific
        /// name, on dep_cli and on tipo_cbte. Error handling and the 0-or-1 result work as in
        /// ExecuteWithErrorDialog.
        /// </summary>
        public int SaveWithErrorDialog(string cod_cli, string dep_cli, string valor, string tipo_cbte)
        {
            int resp_ = -1;
            string msg_cad = string.Empty;
            string nom_campo = string.Empty;
            string nom_codigo = string.Empty;

            // TipoGrupo returns -1 for an unmapped code. No case matches -1, so both names reach
            // the update empty.
            switch (TipoGrupo(tipo_cbte))
            {
                case 0:
                    nom_campo = StringLookup.alk(-374850337);
                    nom_codigo = StringLookup.alk(-374850356);
                    break;
                case 1:
                    nom_campo = StringLookup.alk(-374851036);
                    nom_codigo = StringLookup.alk(-374850882);
                    break;
                case 2:
                    nom_campo = StringLookup.alk(-374850553);
                    nom_codigo = StringLookup.alk(-374850507);
                    break;
                case 3:
                    nom_campo = StringLookup.alk(-374449950);
                    nom_codigo = StringLookup.alk(-374449931);
                    break;
            }

            // Three match values, each followed by alk(-374536798), then the updated field and its
            // new value with the empty trailing text last.
            objConexion.uf(DataAccess.CallKind.Update, StringLookup.alk(-374449839));
            objConexion.uf(nom_codigo, StringLookup.alk(-374582135), cod_cli, StringLookup.alk(-374536798));
            objConexion.uf(StringLookup.alk(-374550112), StringLookup.alk(-374582135), dep_cli, StringLookup.alk(-374536798));
            objConexion.uf(StringLookup.alk(-374850848), StringLookup.alk(-374582135), tipo_cbte, StringLookup.alk(-374536798));
            objConexion.uf(nom_campo, StringLookup.alk(-374582135), valor, string.Empty);
            try
            {
                resp_ = objConexion.uh();
                resp_ = 0;
            }
            catch (Exception e_edgc)
            {
                resp_ = 1;
                msg_cad = string.Concat(StringLookup.alk(-374850831), e_edgc.Message);
                System.Windows.Forms.MessageBox.Show(msg_cad, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return resp_;
        }

        /// <summary>
        /// Writer twin of SaveWithErrorDialog, with the same group mapping and entry order. It has
        /// no error handling and always returns 0.
        /// </summary>
        public int QueueEntryCommand(string cod_cli, string dep_cli, string valor, string tipo_cbte, ref RecordWriter PostgreSQL_)
        {
            int resp_ = 0;
            string nom_campo = string.Empty;
            string nom_codigo = string.Empty;

            switch (TipoGrupo(tipo_cbte))
            {
                case 0:
                    nom_campo = StringLookup.alk(-374850337);
                    nom_codigo = StringLookup.alk(-374850356);
                    break;
                case 1:
                    nom_campo = StringLookup.alk(-374851036);
                    nom_codigo = StringLookup.alk(-374850882);
                    break;
                case 2:
                    nom_campo = StringLookup.alk(-374850553);
                    nom_codigo = StringLookup.alk(-374850507);
                    break;
                case 3:
                    nom_campo = StringLookup.alk(-374449950);
                    nom_codigo = StringLookup.alk(-374449931);
                    break;
            }

            PostgreSQL_.dly(RecordWriter.BatchKind.Update, StringLookup.alk(-374449839));
            PostgreSQL_.dly(nom_codigo, StringLookup.alk(-374582135), cod_cli, StringLookup.alk(-374536798));
            PostgreSQL_.dly(StringLookup.alk(-374550112), StringLookup.alk(-374582135), dep_cli, StringLookup.alk(-374536798));
            PostgreSQL_.dly(StringLookup.alk(-374850848), StringLookup.alk(-374582135), tipo_cbte, StringLookup.alk(-374536798));
            PostgreSQL_.dly(nom_campo, StringLookup.alk(-374582135), valor, string.Empty);

            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Like SaveWithErrorDialog, but cod_cli is always bound under the fixed alk(-374851023)
        /// name. Only the updated field depends on tipo_cbte, chosen through CampoAuditado.
        /// </summary>
        public int SaveAuditedEntry(string cod_cli, string dep_cli, string valor, string tipo_cbte)
        {
            int resp_ = -1;
            string msg_cad = string.Empty;
            // CampoAuditado returns an empty name for any tipo_cbte it does not map, and that
            // empty name is then used as the updated field.
            string nom_campo = CampoAuditado(tipo_cbte);

            objConexion.uf(DataAccess.CallKind.Update, StringLookup.alk(-374449839));
            objConexion.uf(StringLookup.alk(-374851023), StringLookup.alk(-374582135), cod_cli, StringLookup.alk(-374536798));
            objConexion.uf(StringLookup.alk(-374550112), StringLookup.alk(-374582135), dep_cli, StringLookup.alk(-374536798));
            objConexion.uf(StringLookup.alk(-374850848), StringLookup.alk(-374582135), tipo_cbte, StringLookup.alk(-374536798));
            objConexion.uf(nom_campo, StringLookup.alk(-374582135), valor, string.Empty);
            try
            {
                resp_ = objConexion.uh();
                resp_ = 0;
            }
            catch (Exception e_edgc)
            {
                resp_ = 1;
                msg_cad = string.Concat(StringLookup.alk(-374850831), e_edgc.Message);
                System.Windows.Forms.MessageBox.Show(msg_cad, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return resp_;
        }

        /// <summary>
        /// Writer twin of SaveAuditedEntry, with the same entries in the same order. It always
        /// returns 0.
        /// </summary>
        public int QueueAuditedEntryCommand(string cod_cli, string dep_cli, string valor, string tipo_cbte, ref RecordWriter PostgreSQL_)
        {
            int resp_ = 0;
            string nom_campo = CampoAuditado(tipo_cbte);

            PostgreSQL_.dly(RecordWriter.BatchKind.Update, StringLookup.alk(-374449839));
            PostgreSQL_.dly(StringLookup.alk(-374851023), StringLookup.alk(-374582135), cod_cli, StringLookup.alk(-374536798));
            PostgreSQL_.dly(StringLookup.alk(-374550112), StringLookup.alk(-374582135), dep_cli, StringLookup.alk(-374536798));
            PostgreSQL_.dly(StringLookup.alk(-374850848), StringLookup.alk(-374582135), tipo_cbte, StringLookup.alk(-374536798));
            PostgreSQL_.dly(nom_campo, StringLookup.alk(-374582135), valor, string.Empty);

            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Maps tipo_cbte to 0, 1, 2 or 3 for the four groups used by SaveWithErrorDialog and
        /// QueueEntryCommand, or to -1 when it matches none. The comparisons are ordinal and
        /// case-sensitive, so a lower-case or padded code falls through to -1.
        /// </summary>
        private static int TipoGrupo(string tipo_cbte)
        {
            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374481669))
            {
                return 0;
            }
            if (tipo_cbte == StringLookup.alk(-374457175))
            {
                return 1;
            }
            if (tipo_cbte == StringLookup.alk(-374457020))
            {
                return 2;
            }
            if (tipo_cbte == StringLookup.alk(-374457184))
            {
                return 3;
            }
            return -1;
        }

        /// <summary>
        /// Returns the updated-field name for each of four tipo_cbte groups. For alk(-374457184) it
        /// returns the alk(-374850526) name that SaveCodedEntry uses, not the alk(-374449950) name
        /// that TipoGrupo's group 3 gets in SaveWithErrorDialog. Any other code returns an empty
        /// string.
        /// </summary>
        private static string CampoAuditado(string tipo_cbte)
        {
            string nom_campo = string.Empty;

            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_campo = StringLookup.alk(-374850337);
            }
            else if (tipo_cbte == StringLookup.alk(-374457184))
            {
                nom_campo = StringLookup.alk(-374850526);
            }
            else if (tipo_cbte == StringLookup.alk(-374457175))
            {
                nom_campo = StringLookup.alk(-374851036);
            }
            else if (tipo_cbte == StringLookup.alk(-374457020))
            {
                nom_campo = StringLookup.alk(-374850553);
            }
            return nom_campo;
        }

        /// <summary>
        /// Inserts one row with the previous and new values under names chosen by tipo_cbte, plus
        /// dep_cli, cod_cli, the local time, a fixed value and tipo_cbte. Returns 0 on success and
        /// 1 on failure. Failures go to ErrorReporter.ubu instead of a message box, so this method
        /// never blocks on a dialog.
        /// </summary>
        public int LogEvent(string cod_cli, string dep_cli, string valor_anterior, string valor_nuevo, string tipo_cbte)
        {
            int resp_ = -1;
            string nom_anterior = string.Empty;
            string nom_nuevo = string.Empty;

            // Only two groups are mapped: the four-code group and alk(-374457184). For any other
            // tipo_cbte both names stay empty, but the two values are still passed under them.
            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_anterior = StringLookup.alk(-374850337);
                nom_nuevo = StringLookup.alk(-374850356);
            }
            else if (tipo_cbte == StringLookup.alk(-374457184))
            {
                nom_anterior = StringLookup.alk(-374449950);
                nom_nuevo = StringLookup.alk(-374449931);
            }

            objConexion.uf(DataAccess.CallKind.Insert, StringLookup.alk(-374449839));
            objConexion.ug(nom_anterior, valor_anterior);
            objConexion.ug(StringLookup.alk(-374550112), dep_cli);
            objConexion.ug(StringLookup.alk(-374851023), cod_cli);
            objConexion.ug(nom_nuevo, valor_nuevo);
            // DateTime.Now is the local machine time at the moment this line runs, not UTC.
            objConexion.ug(StringLookup.alk(-374572788), DateTime.Now);
            // The alk(-374851070) entry always receives the fixed alk(-374582255) value, whatever
            // the inputs are.
            objConexion.ug(StringLookup.alk(-374851070), StringLookup.alk(-374582255));
            objConexion.ug(StringLookup.alk(-374850848), tipo_cbte);
            try
            {
                resp_ = objConexion.uh();
                resp_ = 0;
            }
            catch (Exception e_edgc)
            {
                resp_ = 1;
                // The reported text is the exception message followed by a fixed suffix. No stack
                // trace is included.
                ErrorReporter.ubu(StringLookup.alk(-374851051), e_edgc.Message + StringLookup.alk(-374850957));
            }
            return resp_;
        }

        /// <summary>
        /// Writer twin of LogEvent, with the same name mapping and value order. It always returns
        /// 0.
        /// </summary>
        public int QueueLogEvent(string cod_cli, string dep_cli, string valor_anterior, string valor_nuevo, string tipo_cbte, ref RecordWriter PostgreSQL_)
        {
            int resp_ = 0;
            string nom_anterior = string.Empty;
            string nom_nuevo = string.Empty;

            if (tipo_cbte == StringLookup.alk(-374456997) || tipo_cbte == StringLookup.alk(-374457069) || tipo_cbte == StringLookup.alk(-374457060) || tipo_cbte == StringLookup.alk(-374481669))
            {
                nom_anterior = StringLookup.alk(-374850337);
                nom_nuevo = StringLookup.alk(-374850356);
            }
            else if (tipo_cbte == StringLookup.alk(-374457184))
            {
                nom_anterior = StringLookup.alk(-374449950);
                nom_nuevo = StringLookup.alk(-374449931);
            }

            PostgreSQL_.dly(RecordWriter.BatchKind.Insert, StringLookup.alk(-374449839));
            PostgreSQL_.dlz(nom_anterior, valor_anterior);
            PostgreSQL_.dlz(StringLookup.alk(-374550112), dep_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374851023), cod_cli);
            PostgreSQL_.dlz(nom_nuevo, valor_nuevo);
            // The timestamp is taken when the entry is queued, not when the caller later uses the
            // writer, so any delay between those two moments does not show in the stored time.
            PostgreSQL_.dlz(StringLookup.alk(-374572788), DateTime.Now);
            PostgreSQL_.dlz(StringLookup.alk(-374851070), StringLookup.alk(-374582255));
            PostgreSQL_.dlz(StringLookup.alk(-374850848), tipo_cbte);

            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Binds seven filter values and returns the number of rows the read gives back. The result
        /// is 0 or more on success and -1 only for a failed read, so 0 means "no match" rather than
        /// an error.
        /// </summary>
        public int CountMatchingRows(string cod_cli, string dep_cli, string cod_item, string valor1, string valor2, string valor3, string valor4)
        {
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374850986));
            objConexion.uf(StringLookup.alk(-374851023), cod_cli);
            objConexion.uf(StringLookup.alk(-374597164), cod_item);
            objConexion.uf(StringLookup.alk(-374851131), valor1);
            objConexion.uf(StringLookup.alk(-374851115), valor2);
            objConexion.uf(StringLookup.alk(-374572288), valor3);
            objConexion.uf(StringLookup.alk(-374851070), valor4);
            objConexion.uf(StringLookup.alk(-374550112), dep_cli);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }
            if (dt_temp != null)
            {
                resp_ = dt_temp.Rows.Count;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Queues the same seven values as CountMatchingRows, but with its own command text,
        /// alk(-374851287). It reads nothing back and returns 0.
        /// </summary>
        public int QueueAuditRecord(string cod_cli, string dep_cli, string cod_item, string valor1, string valor2, string valor3, string valor4, ref RecordWriter PostgreSQL_)
        {
            string sql_ = string.Empty;
            sql_ = StringLookup.alk(-374851287);

            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374851023), cod_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374597164), cod_item);
            PostgreSQL_.dlz(StringLookup.alk(-374851131), valor1);
            PostgreSQL_.dlz(StringLookup.alk(-374851115), valor2);
            PostgreSQL_.dlz(StringLookup.alk(-374572288), valor3);
            PostgreSQL_.dlz(StringLookup.alk(-374851070), valor4);
            PostgreSQL_.dlz(StringLookup.alk(-374550112), dep_cli);

            PostgreSQL_.dlz();

            return 0;
        }

        /// <summary>
        /// Four-value version of CountMatchingRows. Returns -1 for a failed read, otherwise the row
        /// count, which can be 0.
        /// </summary>
        public int CountRowsByFilter(string cod_cli, string cod_item, string valor1, string valor2)
        {
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374851241));
            objConexion.uf(StringLookup.alk(-374851023), cod_cli);
            objConexion.uf(StringLookup.alk(-374597164), cod_item);
            objConexion.uf(StringLookup.alk(-374572288), valor1);
            objConexion.uf(StringLookup.alk(-374851070), valor2);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }
            if (dt_temp != null)
            {
                resp_ = dt_temp.Rows.Count;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Queues the four values of CountRowsByFilter under its own command text, alk(-374851354),
        /// and returns 0.
        /// </summary>
        public int QueueFilterCommand(string cod_cli, string cod_item, string valor1, string valor2, ref RecordWriter PostgreSQL_)
        {
            string sql_ = string.Empty;
            sql_ = StringLookup.alk(-374851354);

            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374851023), cod_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374597164), cod_item);
            PostgreSQL_.dlz(StringLookup.alk(-374572288), valor1);
            PostgreSQL_.dlz(StringLookup.alk(-374851070), valor2);

            PostgreSQL_.dlz();

            return 0;
        }

        /// <summary>
        /// Returns the row count for criterio, cod_item, valor1 and valor2, or -1 for a failed
        /// read. criterio is bound under the alk(-374851115) name, which CountMatchingRows uses for
        /// valor2.
        /// </summary>
        public int CountRowsByCriteria(string criterio, string cod_item, string valor1, string valor2)
        {
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374851532));
            objConexion.uf(StringLookup.alk(-374851115), criterio);
            objConexion.uf(StringLookup.alk(-374597164), cod_item);
            objConexion.uf(StringLookup.alk(-374572288), valor1);
            objConexion.uf(StringLookup.alk(-374851070), valor2);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }
            if (dt_temp != null)
            {
                resp_ = dt_temp.Rows.Count;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Queues CountRowsByCriteria's four values under the alk(-374851490) text and returns 0.
        /// </summary>
        public int QueueCriteriaCommand(string criterio, string cod_item, string valor1, string valor2, ref RecordWriter PostgreSQL_)
        {
            string sql_ = string.Empty;
            sql_ = StringLookup.alk(-374851490);

            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374851115), criterio);
            PostgreSQL_.dlz(StringLookup.alk(-374597164), cod_item);
            PostgreSQL_.dlz(StringLookup.alk(-374572288), valor1);
            PostgreSQL_.dlz(StringLookup.alk(-374851070), valor2);

            PostgreSQL_.dlz();

            return 0;
        }

        /// <summary>
        /// Returns 0 when at least one row matches and -1 otherwise. Here -1 covers both a failed
        /// read and an empty result, and 0 means found, the reverse of a count or bool reading.
        /// </summary>
        public int HasRowsForFilter(string criterio, string valor1, string valor2)
        {
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374851609));
            objConexion.uf(StringLookup.alk(-374851115), criterio);
            objConexion.uf(StringLookup.alk(-374572288), valor1);
            objConexion.uf(StringLookup.alk(-374851070), valor2);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }
            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = 0;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Queues criterio, valor1 and valor2 under the alk(-374851780) text, using the same value
        /// names as HasRowsForFilter, and returns 0.
        /// </summary>
        public int QueueSimpleCommand(string criterio, string valor1, string valor2, ref RecordWriter PostgreSQL_)
        {
            string sql_ = string.Empty;
            sql_ = StringLookup.alk(-374851780);

            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374851115), criterio);
            PostgreSQL_.dlz(StringLookup.alk(-374572288), valor1);
            PostgreSQL_.dlz(StringLookup.alk(-374851070), valor2);

            PostgreSQL_.dlz();

            return 0;
        }

        /// <summary>
        /// Returns the first row's text value for cod_item, as given by wmh. A failed read or an
        /// empty result returns an empty string.
        /// </summary>
        public string FetchTextValue(string cod_item)
        {
            string resp_ = string.Empty;
            objConexion.uf(StringLookup.alk(-374851728));
            objConexion.uf(StringLookup.alk(-374521551), cod_item);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
            }
            return resp_;
        }

        /// <summary>
        /// Multiplies cant_med by a factor read for cod_item and cod_med: a factor of 12 with
        /// cant_med 3 gives 36. A failed read or an empty result returns cant_med unchanged, as
        /// though the factor were 1.
        /// </summary>
        public double FetchScaledValue(string cod_item, string cod_med, double cant_med)
        {
            double resp_ = cant_med;
            objConexion.uf(StringLookup.alk(-374851919));
            objConexion.uf(StringLookup.alk(-374521551), cod_item);
            objConexion.uf(StringLookup.alk(-374554161), cod_med);
            objConexion.uf(StringLookup.alk(-374849701), cant_med);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                double v_var1 = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521470)]);
                resp_ = v_var1 * cant_med;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Returns the first row's value for cod_item and cod_med, or 0 for a failed read or no
        /// rows.
        /// </summary>
        public double FetchDoubleValue(string cod_item, string cod_med)
        {
            double resp_ = 0;
            objConexion.uf(StringLookup.alk(-374851853));
            objConexion.uf(StringLookup.alk(-374521551), cod_item);
            objConexion.uf(StringLookup.alk(-374554161), cod_med);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                resp_ = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374601142)]);
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Runs two commands in order. The first applies diferencia = cant_nueva - cant_actual for
        /// cod_cli and cod_item. The second is bound only to cod_doc. The result is ug's return
        /// from the second command, because the first one's is overwritten. With no try block,
        /// exceptions reach the caller, and one thrown by the second command leaves the first
        /// already run.
        /// </summary>
        public int RecordDifference(string cod_cli, string cod_doc, string cod_item, double cant_max, double cant_actual, double cant_nueva)
        {
            double diferencia = 0;
            int resp_ = -1;
            string sql_ = string.Empty;

            // A blank or whitespace-only cod_cli returns -1 without running anything. A null
            // cod_cli throws NullReferenceException at Trim.
            if (cod_cli.Trim().Equals(string.Empty))
            {
                return resp_;
            }

            // Raising a quantity from 5 to 8 gives 3, and lowering it from 8 to 5 gives -3. The
            // sign carries the direction of the change.
            diferencia = cant_nueva - cant_actual;

            sql_ = StringLookup.alk(-374852041);
            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374852191), diferencia);
            objConexion.uf(StringLookup.alk(-374850898), cod_cli);
            objConexion.uf(StringLookup.alk(-374521551), cod_item);
            resp_ = objConexion.ug();

            sql_ = StringLookup.alk(-374852173);
            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374598005), cod_doc);
            resp_ = objConexion.ug();

            return resp_;
        }

        /// <summary>
        /// Queues two entries that match RecordDifference, each opened with BatchKind.Query and
        /// closed with dlz. The first uses its own command text and binds cod_cli and cod_item
        /// under different names than RecordDifference does.
        /// </summary>
        public int QueueDifferenceCommand(string cod_cli, string cod_doc, string cod_item, double cant_max, double cant_actual, double cant_nueva, ref RecordWriter PostgreSQL_)
        {
            double diferencia = 0;
            int resp_ = -1;
            string sql_ = string.Empty;

            // A blank cod_cli returns before anything is queued, so the writer is left as it was.
            if (cod_cli.Trim().Equals(string.Empty))
            {
                return resp_;
            }

            diferencia = cant_nueva - cant_actual;

            sql_ = StringLookup.alk(-374852328);
            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374852479), diferencia);
            PostgreSQL_.dlz(StringLookup.alk(-374597164), cod_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374550112), cod_item);
            PostgreSQL_.dlz();

            // The second entry is bound only to cod_doc and is queued after the first, which keeps
            // the same order as RecordDifference.
            sql_ = StringLookup.alk(-374852460);
            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374597610), cod_doc);
            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Has the same parameters as QueueDifferenceCommand, but its body only returns 0 and never
        /// touches the writer.
        /// </summary>
        public int QueueEmptyCommand(string cod_cli, string cod_doc, string cod_item, double cant_max, double cant_actual, double cant_nueva, ref RecordWriter PostgreSQL_)
        {
            return 0;
        }

        /// <summary>
        /// Binds valor and cod_doc to one command and returns ug's result as it is. Exceptions are
        /// not caught.
        /// </summary>
        public int ExecuteAmountUpdate(string cod_doc, double valor)
        {
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374852488));
            objConexion.uf(StringLookup.alk(-374852719), valor);
            objConexion.uf(StringLookup.alk(-374598005), cod_doc);
            resp_ = objConexion.ug();
            return resp_;
        }

        /// <summary>
        /// Uses the same command text as ExecuteAmountUpdate, but valor and cod_doc are named
        /// through other StringLookup entries. Returns 0.
        /// </summary>
        public int QueueAmountUpdate(string cod_doc, double valor, ref RecordWriter PostgreSQL_)
        {
            string sql_ = string.Empty;
            sql_ = StringLookup.alk(-374852488);

            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374852636), valor);
            PostgreSQL_.dlz(StringLookup.alk(-374597610), cod_doc);

            PostgreSQL_.dlz();

            return 0;
        }

        /// <summary>
        /// Has three outcomes. A blank codigo returns 0 without any read. A failed read or an empty
        /// result returns -1. Otherwise it returns the first row's value from wmi. A null codigo
        /// throws at Trim.
        /// </summary>
        public double FetchNumberByCode(string codigo)
        {
            double resp_ = -1;
            if (codigo.Trim().Equals(string.Empty))
            {
                resp_ = 0;
                return resp_;
            }

            objConexion.uf(StringLookup.alk(-374852616));
            objConexion.uf(StringLookup.alk(-374539027), codigo);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                resp_ = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374408016)]);
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Runs only when activo, trimmed, equals the alk(-374586809) text; otherwise it returns -1
        /// without a read. After the read, it returns 0 when a row comes back and -1 otherwise.
        /// </summary>
        public int CheckStatusFlag(string cod_cli, string valor1, string dep_cli, double cantidad, string activo)
        {
            int resp_ = -1;
            // Trim removes padding on both sides, but the comparison is still ordinal and
            // case-sensitive.
            if (!activo.Trim().Equals(StringLookup.alk(-374586809)))
            {
                return resp_;
            }

            objConexion.uf(StringLookup.alk(-374852835));
            objConexion.uf(StringLookup.alk(-374554209), cod_cli);
            objConexion.uf(StringLookup.alk(-374586599), valor1);
            objConexion.uf(StringLookup.alk(-374532431), dep_cli);
            objConexion.uf(StringLookup.alk(-374453924), cantidad);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                resp_ = 0;
            }
            return resp_;
        }

        /// <summary>
        /// Queues the same four inputs as CheckStatusFlag, with its own command text and value
        /// names, and only when activo passes the same trimmed check. Otherwise the writer is not
        /// touched.
        /// </summary>
        public int QueueStatusFlag(string cod_cli, string valor1, string dep_cli, double cantidad, string activo, ref RecordWriter PostgreSQL_)
        {
            int resp_ = -1;
            string sql_ = string.Empty;
            if (!activo.Trim().Equals(StringLookup.alk(-374586809)))
            {
                return resp_;
            }

            sql_ = StringLookup.alk(-374852782);
            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374550543), cod_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374597690), valor1);
            PostgreSQL_.dlz(StringLookup.alk(-374550746), dep_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374589037), cantidad);

            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Seven-value form of CheckStatusFlag, with the same activo gate and the same result: 0
        /// when a row matches, -1 otherwise.
        /// </summary>
        public int ValidateStatusFlag(string cod_cli, string valor1, string valor2, double cantidad, string valor3, string valor4, double precio, string activo)
        {
            int resp_ = -1;
            if (!activo.Trim().Equals(StringLookup.alk(-374586809)))
            {
                return resp_;
            }

            objConexion.uf(StringLookup.alk(-374852888));
            objConexion.uf(StringLookup.alk(-374554209), cod_cli);
            objConexion.uf(StringLookup.alk(-374853096), valor1);
            objConexion.uf(StringLookup.alk(-374853016), valor2);
            objConexion.uf(StringLookup.alk(-374853000), cantidad);
            objConexion.uf(StringLookup.alk(-374853045), valor3);
            objConexion.uf(StringLookup.alk(-374853029), valor4);
            objConexion.uf(StringLookup.alk(-374853205), precio);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                resp_ = 0;
            }
            return resp_;
        }

        /// <summary>
        /// Queues ValidateStatusFlag's command text with a different set of value names. It returns
        /// 0 both when activo does not match and nothing is queued, and after queueing.
        /// </summary>
        public int QueueValidateStatus(string cod_cli, string valor1, string valor2, double cantidad, string valor3, string valor4, double precio, string activo, ref RecordWriter PostgreSQL_)
        {
            int resp_ = 0;
            string sql_ = string.Empty;
            if (!activo.Trim().Equals(StringLookup.alk(-374586809)))
            {
                return resp_;
            }

            sql_ = StringLookup.alk(-374852888);
            PostgreSQL_.dly(RecordWriter.BatchKind.Query, StringLookup.alk(-374572859));
            PostgreSQL_.dly(sql_);
            PostgreSQL_.dlz(StringLookup.alk(-374550543), cod_cli);
            PostgreSQL_.dlz(StringLookup.alk(-374853186), valor1);
            PostgreSQL_.dlz(StringLookup.alk(-374853233), valor2);
            PostgreSQL_.dlz(StringLookup.alk(-374853248), cantidad);
            PostgreSQL_.dlz(StringLookup.alk(-374853228), valor3);
            PostgreSQL_.dlz(StringLookup.alk(-374853147), valor4);
            PostgreSQL_.dlz(StringLookup.alk(-374853130), precio);

            PostgreSQL_.dlz();

            return resp_;
        }

        /// <summary>
        /// Returns 0 when any row matches both cod_doc and cod_cli, and -1 otherwise. The actual
        /// number of rows is not returned.
        /// </summary>
        public int CountByOwner(string cod_doc, string cod_cli)
        {
            DataTable dt_temp;
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374853174));
            objConexion.uf(StringLookup.alk(-374598005), cod_doc);
            objConexion.uf(StringLookup.alk(-374850898), cod_cli);
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                resp_ = 0;
            }
            return resp_;
        }

        /// <summary>
        /// Loads an image and caption for cod_item into the given DevExpress controls. Returns 0
        /// when a row exists and -1 for a failed read or no rows.
        /// </summary>
        public int LoadImageAndCaption(string cod_item, PictureEdit foto, LabelControl etiqueta)
        {
            DataTable dt_temp;
            int resp_ = -1;
            string sql_ = string.Empty;
            // Used only when AppSettings.bwx is true.
            string campo_foto = StringLookup.alk(-374853269);

            // The command text is used as a composite format string. string.Format puts campo_foto
            // into its {0} slot when AppSettings.bwx is true and an empty string otherwise, so the
            // extra text is present only when bwx is set.
            sql_ = StringLookup.alk(-374853253);
            if (AppSettings.bwx)
            {
                sql_ = string.Format(sql_, campo_foto);
            }
            else
            {
                sql_ = string.Format(sql_, string.Empty);
            }

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374521551), cod_item);
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            // Both controls are cleared only after a successful read. After a failed read they
            // keep whatever they showed before.
            foto.Image = null;
            etiqueta.Text = string.Empty;

            if (dt_temp.Rows.Count > 0)
            {
                if (AppSettings.bwx)
                {
                    foto.Image = (Image)ValueConverter.wmn(dt_temp.Rows[0][StringLookup.alk(-374521189)]);
                    // The caption is taken from the alk(-374602098) value only when wmn produced
                    // an image, so a row without one leaves the label empty.
                    if (foto.Image != null)
                    {
                        etiqueta.Text = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                    }
                }
                // 0 means a row was found, even when bwx is false and nothing is displayed.
                resp_ = 0;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Passes straight through to LoadRecordDetailsWithOptions with an empty filter,
        /// SearchScope.All and solo_activos false, and returns its 0, 1 or -1.
        /// </summary>
        public int LoadRecordDetails(string codigo, PictureEdit foto, LabelControl etiqueta, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo, ref string detalle)
        {
            int resp_ = LoadRecordDetailsWithOptions(codigo, foto, etiqueta, ref cod_item, ref cod_aux, ref descripcion, ref medida, ref precio, ref tipo_iva, string.Empty, ref grupo, ValueConverter.SearchScope.All, false, ref detalle);
            return resp_;
        }

        /// <summary>
        /// Looks up codigo in upper case. When exactly one row matches, every ref output is filled
        /// from it and the result is 0. When no row or several rows match, a FindDialog seeded with
        /// codigo is used: if wej returns 1 the outputs come from the dialog and the result is 1;
        /// any other value returns -1 and leaves the ref values as the caller passed them.
        /// </summary>
        public int LoadRecordDetailsWithOptions(string codigo, PictureEdit foto, LabelControl etiqueta, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, string filtro, ref string grupo, ValueConverter.SearchScope alcance, bool solo_activos, ref string detalle)
        {
            DataTable dt_temp;
            FindDialog buscador;
            string sql_;
            int resp_ = -1;
            sql_ = string.Empty;
            string campo_foto = StringLookup.alk(-374853434);

            sql_ = StringLookup.alk(-374853587);
            // Active and Inactive each add one more piece to the command text, and All adds
            // nothing.
            if (alcance == ValueConverter.SearchScope.Active)
            {
                sql_ += StringLookup.alk(-374853855);
            }
            if (alcance == ValueConverter.SearchScope.Inactive)
            {
                sql_ += StringLookup.alk(-374853886);
            }

            // Format runs after the scope pieces are added, so any brace in them is also read as a
            // format item.
            if (AppSettings.bwx)
            {
                sql_ = string.Format(sql_, campo_foto);
            }
            else
            {
                sql_ = string.Format(sql_, string.Empty);
            }

            objConexion.uf(sql_);
            // ToUpper uses the current culture, and a null codigo throws before any read.
            objConexion.uf(StringLookup.alk(-374853789), codigo.ToUpper());
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            // Exactly one row is required. Two matches go to the dialog just as no match does.
            if (dt_temp.Rows.Count == 1)
            {
                // foto and etiqueta are not cleared first, so on the dialog path, or when bwx is
                // false, they keep their earlier content.
                if (AppSettings.bwx)
                {
                    foto.Image = (Image)ValueConverter.wmn(dt_temp.Rows[0][StringLookup.alk(-374521189)]);
                    if (foto.Image != null)
                    {
                        etiqueta.Text = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                    }
                }
                cod_item = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550112)]);
                cod_aux = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374549934)]);
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                detalle = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550727)]);
                resp_ = 0;
            }
            else
            {
                // The dialog receives the same alcance and filtro the query used. solo_activos is
                // passed separately through mrb, before wej is called.
                buscador = new FindDialog(true, false, false, true, false, alcance, filtro);
                buscador.wek(codigo);
                buscador.mrb(solo_activos);
                int opcion = buscador.wej();
                if (opcion == 1)
                {
                    cod_item = buscador.wel();
                    cod_aux = buscador.mrd();
                    descripcion = buscador.mrf();
                    medida = buscador.mre();
                    precio = buscador.wei();
                    tipo_iva = buscador.mrg();
                    grupo = buscador.mrh();
                    detalle = buscador.mrj();
                    resp_ = 1;
                }
                else
                {
                    resp_ = -1;
                }
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Like LoadRecordDetailsWithOptions, but with no image and no detalle, and fixed to
        /// SearchScope.All, an empty filter and solo_activos false. Results: 0 for a single row, 1
        /// for a dialog pick, -1 otherwise.
        /// </summary>
        public int FetchFirstRecordFields(string codigo, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo)
        {
            FindDialog buscador;
            DataTable dt_temp;
            string sql_;
            int resp_ = -1;
            sql_ = string.Empty;
            ValueConverter.SearchScope alcance = ValueConverter.SearchScope.All;
            bool solo_activos = false;
            string filtro = string.Empty;

            sql_ = StringLookup.alk(-374853774);
            // Formatting with an empty string leaves the {0} slot empty every time, because this
            // method never loads the image column.
            sql_ = string.Format(sql_, string.Empty);

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374853789), codigo.ToUpper());
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count == 1)
            {
                cod_item = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550112)]);
                cod_aux = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374549934)]);
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                resp_ = 0;
            }
            else
            {
                buscador = new FindDialog(true, false, false, true, false, alcance, filtro);
                buscador.wek(codigo);
                buscador.mrb(solo_activos);
                int opcion = buscador.wej();
                if (opcion == 1)
                {
                    cod_item = buscador.wel();
                    cod_aux = buscador.mrd();
                    descripcion = buscador.mrf();
                    medida = buscador.mre();
                    precio = buscador.wei();
                    tipo_iva = buscador.mrg();
                    grupo = buscador.mrh();
                    resp_ = 1;
                }
                else
                {
                    resp_ = -1;
                }
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Takes the first row whenever at least one row matches, so several matches never open the
        /// dialog; only an empty result does. On the dialog path subgrupo is not assigned and keeps
        /// the caller's value.
        /// </summary>
        public int FetchRecordFields(string codigo, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo, ref string subgrupo, ref string marca, ref string detalle, ref string ubicacion, ref string observacion)
        {
            DataTable dt_temp;
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374854067));
            objConexion.uf(StringLookup.alk(-374853789), codigo.ToUpper());
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                cod_item = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550112)]);
                cod_aux = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374549934)]);
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                subgrupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374597660)]);
                marca = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374597744)]);
                detalle = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550727)]);
                ubicacion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550771)]);
                observacion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374539213)]);
                resp_ = 0;
            }
            else
            {
                // All five dialog flags are true here, while LoadRecordDetailsWithOptions passes
                // true, false, false, true, false.
                FindDialog buscador = new FindDialog(true, true, true, true, true, ValueConverter.SearchScope.All, string.Empty);
                buscador.wek(codigo);
                int opcion = buscador.wej();
                if (opcion == 1)
                {
                    cod_item = buscador.wel();
                    cod_aux = buscador.mrd();
                    descripcion = buscador.mrf();
                    medida = buscador.mre();
                    precio = buscador.wei();
                    tipo_iva = buscador.mrg();
                    grupo = buscador.mrh();
                    marca = buscador.mri();
                    detalle = buscador.mrj();
                    ubicacion = buscador.mrk();
                    observacion = buscador.mrl();
                    resp_ = 1;
                }
                else
                {
                    resp_ = -1;
                }
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Same flow as FetchRecordFields, with its own command text. On the dialog path it sets
        /// subgrupo through mrm, but leaves marca, detalle, ubicacion and observacion as the caller
        /// passed them.
        /// </summary>
        public int FetchRecordFieldsAlt(string codigo, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo, ref string subgrupo, ref string marca, ref string detalle, ref string ubicacion, ref string observacion)
        {
            DataTable dt_temp;
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374854315));
            objConexion.uf(StringLookup.alk(-374853789), codigo.ToUpper());
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                cod_item = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550112)]);
                cod_aux = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374549934)]);
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                subgrupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374597660)]);
                marca = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374597744)]);
                detalle = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550727)]);
                ubicacion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550771)]);
                observacion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374539213)]);
                resp_ = 0;
            }
            else
            {
                FindDialog buscador = new FindDialog(true, true, true, true, true, ValueConverter.SearchScope.All, string.Empty);
                buscador.wek(codigo);
                int opcion = buscador.wej();
                if (opcion == 1)
                {
                    cod_item = buscador.wel();
                    cod_aux = buscador.mrd();
                    descripcion = buscador.mrf();
                    medida = buscador.mre();
                    precio = buscador.wei();
                    tipo_iva = buscador.mrg();
                    grupo = buscador.mrh();
                    subgrupo = buscador.mrm();
                    resp_ = 1;
                }
                else
                {
                    resp_ = -1;
                }
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Returns only the cod_item resolved by FetchFirstRecordFieldsAlt, with the same 0, 1 or
        /// -1 result. One aux variable is passed by ref for five outputs, so those writes all land
        /// in the same place and are thrown away.
        /// </summary>
        public int ResolveRecordName(string codigo, ref string cod_item)
        {
            string cod_buscar = codigo;
            string resultado = string.Empty;
            int resp_;
            string aux = string.Empty;
            double precio = 0;
            resp_ = FetchFirstRecordFieldsAlt(cod_buscar, ref resultado, ref aux, ref aux, ref aux, ref precio, ref aux, ref aux);
            // cod_item is overwritten on every path, so a miss or a cancelled dialog leaves it as
            // the empty string resultado started with.
            cod_item = resultado;
            return resp_;
        }

        /// <summary>
        /// When exactly one row matches, the seven outputs are filled from it and the result is 0.
        /// Otherwise a FindDialog with every flag set decides: 1 for a pick, -1 for anything else.
        /// </summary>
        public int FetchFirstRecordFieldsAlt(string codigo, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo)
        {
            DataTable dt_temp;
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374854728));
            objConexion.uf(StringLookup.alk(-374853789), codigo.ToUpper());
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count == 1)
            {
                cod_item = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550112)]);
                cod_aux = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374549934)]);
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                resp_ = 0;
            }
            else
            {
                FindDialog buscador = new FindDialog(true, true, true, true, true, ValueConverter.SearchScope.All, string.Empty);
                buscador.wek(codigo);
                int opcion = buscador.wej();
                if (opcion == 1)
                {
                    cod_item = buscador.wel();
                    cod_aux = buscador.mrd();
                    descripcion = buscador.mrf();
                    medida = buscador.mre();
                    precio = buscador.wei();
                    tipo_iva = buscador.mrg();
                    grupo = buscador.mrh();
                    resp_ = 1;
                }
                else
                {
                    resp_ = -1;
                }
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Same single-row-or-dialog flow as LoadRecordDetailsWithOptions, fixed to
        /// SearchScope.All. marca and detalle are read from the alk(-374550121) and alk(-374550037)
        /// values, not the names FetchRecordFields uses for them.
        /// </summary>
        public int LoadRecordDetailsSimple(string codigo, PictureEdit foto, LabelControl etiqueta, ref string cod_item, ref string cod_aux, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo, ref string marca, ref string detalle)
        {
            DataTable dt_temp;
            FindDialog buscador;
            string sql_;
            int resp_ = -1;
            sql_ = string.Empty;
            string campo_foto = StringLookup.alk(-374853434);

            sql_ = StringLookup.alk(-374854983);
            if (AppSettings.bwx)
            {
                sql_ = string.Format(sql_, campo_foto);
            }
            else
            {
                sql_ = string.Format(sql_, string.Empty);
            }

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374853789), codigo.ToUpper());
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            // Exactly one row is required, so duplicate matches open the dialog here too.
            if (dt_temp.Rows.Count == 1)
            {
                if (AppSettings.bwx)
                {
                    foto.Image = (Image)ValueConverter.wmn(dt_temp.Rows[0][StringLookup.alk(-374521189)]);
                    if (foto.Image != null)
                    {
                        etiqueta.Text = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                    }
                }
                cod_item = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550112)]);
                cod_aux = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374549934)]);
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                marca = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550121)]);
                detalle = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550037)]);
                resp_ = 0;
            }
            else
            {
                buscador = new FindDialog(true, true, true, true, true, ValueConverter.SearchScope.All, string.Empty);
                buscador.wek(codigo);
                int opcion = buscador.wej();
                if (opcion == 1)
                {
                    cod_item = buscador.wel();
                    cod_aux = buscador.mrd();
                    descripcion = buscador.mrf();
                    medida = buscador.mre();
                    precio = buscador.wei();
                    tipo_iva = buscador.mrg();
                    grupo = buscador.mrh();
                    marca = buscador.mri();
                    detalle = buscador.mrj();
                    resp_ = 1;
                }
                else
                {
                    resp_ = -1;
                }
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Fills five ref outputs from the first row for cod_item. The format slot of the command
        /// text is always filled with an empty string.
        /// </summary>
        public int LoadRecordMetrics(string cod_item, ref string descripcion, ref string medida, ref double precio, ref string tipo_iva, ref string grupo)
        {
            DataTable dt_temp;
            int resp_ = -1;
            string sql_ = string.Empty;

            sql_ = StringLookup.alk(-374855290);
            sql_ = string.Format(sql_, string.Empty);
            // resp_ is set before the read, so every return path below gives 0. The only sign of a
            // hit is whether the ref values changed.
            resp_ = 0;

            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374521551), cod_item);
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                descripcion = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374602098)]);
                medida = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374550140)]);
                precio = ValueConverter.wmi(dt_temp.Rows[0][StringLookup.alk(-374521374)]);
                tipo_iva = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374521051)]);
                grupo = ValueConverter.wmh(dt_temp.Rows[0][StringLookup.alk(-374572288)]);
                resp_ = 0;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Returns 0 when any row exists for cod_item, and -1 for a failed read or an empty result.
        /// </summary>
        public int HasAnyRow(string cod_item)
        {
            DataTable dt_temp;
            int resp_ = -1;
            objConexion.uf(StringLookup.alk(-374855424));
            objConexion.uf(StringLookup.alk(-374521551), cod_item);
            dt_temp = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return resp_;
            }

            if (dt_temp.Rows.Count > 0)
            {
                resp_ = 0;
            }
            dt_temp = null;
            return resp_;
        }

        /// <summary>
        /// Returns the table exactly as the read filled it, or null when the read reports a code
        /// above zero.
        /// </summary>
        public System.Data.DataTable FetchTable(string cod_item)
        {
            objConexion.uf(StringLookup.alk(-374855524));
            objConexion.uf(StringLookup.alk(-374521551), cod_item);

            System.Data.DataTable dataT = null;

            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dataT);

            if (codigoRetorno > 0)
            {
                return null;
            }
            return dataT;
        }

        /// <summary>
        /// Decides whether a quantity may be taken, and returns true to allow it. cantidad is
        /// scaled through FetchScaledValue, then the mode in AppSettings.bws selects one of three
        /// checks: a minimum-stock prompt, a negative-stock prompt, or a hard stop. A control_stock
        /// that does not match, the off mode, a failed stock read and any unrecognised mode all
        /// allow the change.
        /// </summary>
        public bool ConfirmQuantityChange(string cod_item, double cantidad, string cod_med, string cod_bodega, string control_stock)
        {
            bool resp_;
            string msg_cad = string.Empty;
            object[] miArreglo;

            double stock_minimo, stock_actual;
            // This runs before the early exits, so FetchScaledValue's read happens even when the
            // check ends up skipped.
            double cantidad_req = FetchScaledValue(cod_item, cod_med, cantidad);
            stock_minimo = 0;
            stock_actual = 0;
            resp_ = true;

            // Comparison is ordinal and case-sensitive, and control_stock is not trimmed here,
            // unlike activo in CheckStatusFlag.
            if (!control_stock.Equals(StringLookup.alk(-374586809)))
            {
                resp_ = true;
                return resp_;
            }

            // This bws value turns the check off completely.
            if (AppSettings.bws.Equals(StringLookup.alk(-374582303)))
            {
                resp_ = true;
                return resp_;
            }

            objConexion.uf(StringLookup.alk(-374855588));
            objConexion.uf(StringLookup.alk(-374855880), cod_item);
            objConexion.uf(StringLookup.alk(-374855929), cod_bodega);

            DataTable tabla = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref tabla);
            // A failed read allows the change instead of blocking it.
            if (codigoRetorno > 0)
            {
                resp_ = true;
                return resp_;
            }

            // Each row overwrites both values, so with several rows the last one decides. With no
            // rows both stay 0.
            foreach (DataRow fila in tabla.Rows)
            {
                stock_minimo = ValueConverter.wmi(fila[StringLookup.alk(-374506293)]);
                stock_actual = ValueConverter.wmi(fila[StringLookup.alk(-374537656)]);
            }

            // Minimum mode. With stock_actual 50, cantidad_req 45 and stock_minimo 10, 50 - 45 = 5
            // is below 10, so the user is asked; answering No returns false and Yes keeps true. A
            // minimum of 0 or less skips this check.
            if (AppSettings.bws.Equals(StringLookup.alk(-374586809)))
            {
                if (stock_minimo <= 0)
                {
                    resp_ = true;
                    return resp_;
                }

                if (stock_actual - cantidad_req < stock_minimo)
                {
                    // The message joins two fixed texts around cod_item and stock_minimo.
                    // string.Concat turns stock_minimo into text using the current culture.
                    miArreglo = new object[5];
                    miArreglo[0] = StringLookup.alk(-374855912);
                    miArreglo[1] = cod_item;
                    miArreglo[2] = StringLookup.alk(-374855835);
                    miArreglo[3] = stock_minimo;
                    miArreglo[4] = StringLookup.alk(-374855846);
                    msg_cad = string.Concat(miArreglo);
                    // Button1 is the default, so pressing Enter answers Yes and allows the change.
                    System.Windows.Forms.DialogResult respuesta = System.Windows.Forms.MessageBox.Show(msg_cad, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (respuesta == System.Windows.Forms.DialogResult.No)
                    {
                        resp_ = false;
                    }
                }
            }
            else if (AppSettings.bws.Equals(StringLookup.alk(-374582375)))
            {
                // Negative mode. stock_actual 20 with cantidad_req 24 leaves -4, which is below 0,
                // so the user is asked, and No returns false. stock_minimo plays no part in this
                // mode.
                if (stock_actual - cantidad_req < 0)
                {
                    msg_cad = StringLookup.alk(-374855912) + cod_item + StringLookup.alk(-374856056);
                    System.Windows.Forms.DialogResult respuesta = System.Windows.Forms.MessageBox.Show(msg_cad, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (respuesta == System.Windows.Forms.DialogResult.No)
                    {
                        resp_ = false;
                    }
                }
            }
            else if (AppSettings.bws.Equals(StringLookup.alk(-374582383)) && stock_actual - cantidad_req < 0)
            {
                // Strict mode. The same negative result only shows an OK warning and always
                // returns false, with no way for the user to override it.
                msg_cad = StringLookup.alk(-374855912) + cod_item + StringLookup.alk(-374855987);
                System.Windows.Forms.MessageBox.Show(msg_cad, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                resp_ = false;
            }

            tabla = null;
            return resp_;
        }

        /// <summary>
        /// Reads four text values for cod_cli and dep_cli from the first row. All four outs start
        /// empty, so a failed read or an empty result returns empty strings.
        /// </summary>
        public void LoadRecordParts(string cod_cli, string dep_cli, out string referencia, out string nombre, out string marca, out string detalle)
        {
            string sql_ = string.Empty;
            referencia = string.Empty;
            nombre = string.Empty;
            marca = string.Empty;
            detalle = string.Empty;

            sql_ = StringLookup.alk(-374856185);
            // Replaces the shared objConexion with a new DataAccess built from pgSistema. Every
            // later call on this gateway, in any method, uses the new object.
            objConexion = new DataAccess(pgSistema);
            objConexion.uf(sql_);
            objConexion.uf(StringLookup.alk(-374554209), cod_cli);
            objConexion.uf(StringLookup.alk(-374532431), dep_cli);

            DataTable dt_temp = null;
            int codigoRetorno = objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);
            if (codigoRetorno > 0)
            {
                return;
            }

            if (dt_temp.Rows.Count <= 0)
            {
                return;
            }

            // Only the first row is used, and each value goes through wmh.
            DataRow fila = dt_temp.Rows[0];
            nombre = ValueConverter.wmh(fila[StringLookup.alk(-374550571)]);
            referencia = ValueConverter.wmh(fila[StringLookup.alk(-374539227)]);
            marca = ValueConverter.wmh(fila[StringLookup.alk(-374597744)]);
            detalle = ValueConverter.wmh(fila[StringLookup.alk(-374550727)]);
        }

        /// <summary>
        /// Returns the first row's date from wmg. When the table is null or empty, it returns the
        /// current local time, which was taken when the method started.
        /// </summary>
        public DateTime FetchLastUpdateTime()
        {
            DateTime fecha = DateTime.Now;
            DataTable dt_temp = null;
            objConexion.uf(StringLookup.alk(-374856233));
            // The return code of this read is not used. Only the table's state decides the result.
            objConexion.uf(StringLookup.alk(-374597992), ref dt_temp);

            if (dt_temp != null && dt_temp.Rows.Count > 0)
            {
                fecha = ValueConverter.wmg(dt_temp.Rows[0][StringLookup.alk(-374856397)]);
            }
            dt_temp = null;
            return fecha;
        }
    }
