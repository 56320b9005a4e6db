/*
 * Builds a WPF report of product warehouse in and out quantities, with a summary grid, two detail
 * grids and an ERP upload action. UserControl_Loaded runs once. It sets up language text, the
 * warehouse list, default dates and the context menu, and sets PFlag from a permission query.
 * Query filters summed counts by the text boxes and date pickers and hides price columns unless
 * PFlag is true, so Loaded must run before it. Selecting summary rows loads serial-number details
 * and in-stock cartons and shows selected totals. The upload item sends the pending rows to ERP
 * through OtherLinkClient, then marks them uploaded locally and refreshes the details.
 */
namespace ProductWarehouseIOReport
{
    using ERP.Transfer.Entity;
    using MES.ClientUtility;
    using MES.Core;
    using MES.Language;
    using MES.Modules;
    using ProductWarehouseIOReport.OtherLinks;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class MainUserControl : UserControl
    {
        /// <summary>
        /// Lets the one-time setup in UserControl_Loaded run only on the first Loaded event, so the
        /// selection handler and menu click are not subscribed twice.
        /// </summary>
        private bool isLoaded = false;
        private LanguageHelper _languageHelper;
        /// <summary>
        /// Taken from Tag with "as", so it is null when Tag holds anything other than a
        /// FunctionBundleEntity.
        /// </summary>
        private FunctionBundleEntity _Function;
        /// <summary>
        /// Set to true in UserControl_Loaded when the employee holds the permission, and never
        /// reset here. While it is false, each Query collapses the price and amount columns.
        /// </summary>
        public bool PFlag;

        public MainUserControl()
        {
            this.InitializeComponent();
        }

        private void BtnQuery_Click(object sender, RoutedEventArgs e)
        {
            this.Query();
        }

        /// <summary>
        /// Wired to the summary grid in UserControl_Loaded. The upload handler also calls it
        /// directly with null arguments to refresh the detail grids.
        /// </summary>
        private void ndgIOInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((this.ndgIOInfo.DataGrid.Items.Count != 0) && (this.ndgIOInfo.DataGrid.SelectedItem != null))
                {
                    // Details come from SelectedItem alone, so with several rows selected only one
                    // row drives the two detail queries, while the labels below sum every selected
                    // row.
                    DataRowView selectedItem = (DataRowView) this.ndgIOInfo.DataGrid.SelectedItem;
                    // Each key is quote-doubled by EscapeSqlLiteral before it goes into a quoted
                    // literal, so a value like O'B becomes O''B.
                    string workOrder = EscapeSqlLiteral(selectedItem["WORK_ORDER"].ToString());
                    string partNo = EscapeSqlLiteral(selectedItem["PART_NO"].ToString());
                    string warehouseCode = EscapeSqlLiteral(selectedItem["WAREHOUSE_CODE"].ToString());
                    // The (+) outer joins keep serial numbers that have no shipping content or
                    // plan row. shipping_flag is Y only when a matching shipping row exists.
                    string sql = string.Format("select t.serial_number, t.work_order, v.po_no,t.part_no, t.inner_box_no, t.box_no, t.carton_no, t.pallet_no, t.container_no, t.warehouse_code, \r\n                                            decode(t.current_status,'0','正常','1','不良','2','退货','3','报废','4','Hold') as current_status , \r\n                                            location_no,decode(t.oqc_status,'0','初始','1','送检','2','检验合格','3','检验不合格') as oqc_status,t.comfire_flag,\r\n                                            t.create_user, t.create_time, in_doc, out_doc, remark,decode( t.upload_erp,'Y','是','否') upload_erp, t.oqc_no,decode(c.serial_number,null,'N','Y') shipping_flag, t.oqc_time, \r\n                                            t.update_user, t.update_time, t.date_code, t.lot_no, t.customer_code,t.OK_QTY from t_ht_wms_product t,t_wms_shipping_content c,v_bd_plan_no v\r\n                                            where t.work_order='{0}'\r\n                                            and t.serial_number=c.serial_number(+) and t.work_order=v.work_order(+)\r\n                                            and t.part_no ='{1}' \r\n                                            and t.warehouse_code ='{2}'", workOrder, partNo, warehouseCode);
                    // Both sides are formatted to minute precision, so seconds are dropped: a
                    // start of 08:30:45 still matches a row created at 08:30:10. The picker text
                    // is parsed with the current culture, then written in a fixed invariant format
                    // for TO_DATE.
                    if (!string.IsNullOrEmpty(this.dpk_StartTime.Text))
                    {
                        sql = string.Concat(sql, " and (to_char( t.create_time,'yyyy/MM/dd HH24:MI')>=TO_CHAR( TO_DATE('", Convert.ToDateTime(this.dpk_StartTime.Text).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), "','yyyy/MM/dd HH24:MI:SS') ,'yyyy/MM/dd HH24:MI'))");
                    }
                    if (!string.IsNullOrEmpty(this.dpk_EndTime.Text))
                    {
                        sql = string.Concat(sql, " AND (to_char(t.create_time,'yyyy/MM/dd HH24:MI') <= TO_CHAR( TO_DATE('", Convert.ToDateTime(this.dpk_EndTime.Text).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), "','yyyy/MM/dd HH24:MI:SS'),'yyyy/MM/dd HH24:MI'))");
                    }
                    sql = sql + " order by t.serial_number,t.current_status";
                    this.ndgIODetailInfo.MyDataTable = ClientUtilities.ExeSql(sql);
                    // With several rows selected the totals are summed. For example, rows with
                    // 10/4 and 5/1 show 15 and 5. int.Parse throws on empty or decimal text, and
                    // the catch below reports it.
                    if (this.ndgIOInfo.DataGrid.SelectedItems.Count > 1)
                    {
                        int inTotal = 0;
                        int outTotal = 0;
                        foreach (DataRowView rowView in this.ndgIOInfo.DataGrid.SelectedItems)
                        {
                            inTotal += int.Parse(rowView["IN_TOTAL"].ToString());
                            outTotal += int.Parse(rowView["OUT_TOTAL"].ToString());
                        }
                        this.lblSelectedInTotal.Content = inTotal;
                        this.lblSelectedOutTotal.Content = outTotal;
                    }
                    else
                    {
                        this.lblSelectedInTotal.Content = selectedItem["IN_TOTAL"].ToString();
                        this.lblSelectedOutTotal.Content = selectedItem["OUT_TOTAL"].ToString();
                    }
                    // Lists cartons with stock_status 0 from t_wms_product for the same work
                    // order, part and warehouse, summing ok_qty per carton and in_doc.
                    string cartonSql = string.Format("select  t.work_order, t.carton_no,  t.warehouse_code, sum(ok_qty) ok_qty,t.in_doc from t_wms_product t \r\n                                            where t.work_order='{0}'\r\n                                            and t.part_no='{1}'\r\n                                            and t.warehouse_code='{2}'  and t.stock_status = 0 group by t.work_order,t.carton_no,t.warehouse_code,t.in_doc order by t.carton_no", workOrder, partNo, warehouseCode);
                    this.ndgStockcarton.MyDataTable = ClientUtilities.ExeSql(cartonSql);
                }
            }
            catch (Exception exception)
            {
                // Any failure in either query or in the total parsing ends the handler with an
                // error message. Grids that were already assigned keep their new data.
                ClientUtilities.ShowMessageAndBeepWPF(exception.Message, MsgType.Error, true);
            }
        }

        /// <summary>
        /// Uploads the selected summary row's pending finished-goods rows to ERP as one aggregated
        /// insert. Local rows are flagged only after the service reports success.
        /// </summary>
        private void MenuItemUploadErp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((this.ndgIOInfo.DataGrid.Items.Count != 0) && (this.ndgIOInfo.DataGrid.SelectedItem != null))
                {
                    DataRowView selectedItem = (DataRowView) this.ndgIOInfo.DataGrid.SelectedItem;
                    string workOrder = EscapeSqlLiteral(selectedItem["WORK_ORDER"].ToString());
                    string partNo = EscapeSqlLiteral(selectedItem["PART_NO"].ToString());
                    string warehouseCode = EscapeSqlLiteral(selectedItem["WAREHOUSE_CODE"].ToString());
                    // Using nvl on both sides lets an empty work order match rows whose work order
                    // is null. Only rows still flagged N with the matching remark are picked up,
                    // so rows already uploaded are not sent again.
                    string sql = string.Format("select  t.serial_number,sp.plan_id,p.part_id,w.warehouse_id,s.current_qty, t.work_order, t.part_no, t.inner_box_no, t.box_no, t.carton_no, t.pallet_no, t.container_no, t.warehouse_code, \r\n                                            decode(t.current_status,'0','正常','1','不良','2','退货','3','报废','4','Hold') as current_status , \r\n                                            t.location_no,decode(t.oqc_status,'0','初始','1','送检','2','检验合格','3','检验不合格') as oqc_status,\r\n                                            t.create_user, t.create_time, t.out_doc, t.remark,decode( t.upload_erp,'Y','是','否') upload_erp, t.oqc_no, t.oqc_time, \r\n                                            t.update_user, t.update_time, t.date_code, t.lot_no, t.customer_code from t_wms_product t\r\n                                            left join t_pd_sn_status s on t. serial_number=s.serial_number  \r\n                                            left join t_wms_warehouse w on t.warehouse_code=w.warehouse_code    \r\n                                            left join t_bd_part p on t.part_no=p.part_no  \r\n                                            left join t_pd_wo wo on wo.work_order=t.work_order\r\n                                            left join t_pd_stage_plan sp on sp.stage_plan_no=wo.stage_plan_no     \r\n                                            where nvl(t.work_order,' ') = nvl('{0}',' ')\r\n                                            and t.part_no ='{1}'  and t.upload_erp='N' and t.remark='成品入库' \r\n                                            and t.warehouse_code ='{2}'", workOrder, partNo, warehouseCode);
                    DataTable table = ClientUtilities.ExeSql(sql);
                    if (table.Rows.Count == 0)
                    {
                        ClientUtilities.ShowMessageWPF("无待上传数据!", MsgType.Error, true);
                    }
                    else
                    {
                        string statement = "";
                        int index = 0;
                        List<string> sqls = new List<string>();
                        List<ProductInEntity> entities = new List<ProductInEntity>();
                        // Each serial number gets its own local update, while quantities are
                        // folded into one entity per part_no. For example, current_qty values 10,
                        // 20 and 5 give one entity with qty 35.
                        foreach (DataRow row in table.Rows)
                        {
                            // These updates are only collected here. They run after ERP accepts
                            // the inserts.
                            statement = "update t_wms_product set upload_erp='Y' WHERE serial_number='" + EscapeSqlLiteral(row["serial_number"].ToString()) + "' ";
                            sqls.Add(statement);
                            bool found = false;
                            foreach (ProductInEntity existing in entities)
                            {
                                // The query already restricts part_no to the selected value, so
                                // all rows fold into the first entity. Its work order, warehouse
                                // and plan come from the first row.
                                if (existing.part_no.Equals(row["part_no"].ToString()))
                                {
                                    found = true;
                                    existing.qty += int.Parse(row["current_qty"].ToString());
                                    break;
                                }
                            }
                            if (!found)
                            {
                                // When a left join finds no match, plan_id, warehouse_id or
                                // current_qty is empty and int.Parse throws. The outer catch then
                                // shows the message, and nothing is sent or flagged.
                                ProductInEntity entity = new ProductInEntity {
                                    createUser = ClientUtilities.EmployeeNo,
                                    part_no = row["part_no"].ToString(),
                                    part_id = row["part_id"].ToString(),
                                    qty = int.Parse(row["current_qty"].ToString()),
                                    warehouse_id = int.Parse(row["warehouse_id"].ToString()),
                                    wo = row["work_order"].ToString(),
                                    wo_id = int.Parse(row["plan_id"].ToString())
                                };
                                entities.Add(entity);
                            }
                        }
                        if (entities.Count == 0)
                        {
                            ClientUtilities.ShowMessageWPF("无待上传数据!", MsgType.Error, true);
                        }
                        else
                        {
                            // Built with the default constructor, so the endpoint comes from the
                            // application's configuration.
                            OtherLinkClient client = new OtherLinkClient();
                            string[] erpSqls = new string[entities.Count];
                            foreach (ProductInEntity entity in entities)
                            {
                                // Every value is wrapped in quotes, numbers included. createTime,
                                // currentStatus, remark and operationType are not set above, so
                                // they carry whatever the entity holds.
                                statement = string.Concat(" INSERT INTO T_MES_WAREHOUSE_IN_WO(WO_ID,WORK_ORDER,PART_NO,TO_WAREHOUSE,TOTLE_QTY,CREATE_USER,CREATE_TIME,CURRENT_STATUS,REMARK,OPERATION_TYPE)\r\nVALUES('", entity.wo_id, "','", EscapeSqlLiteral(entity.wo), "','", EscapeSqlLiteral(entity.part_id), "','", entity.warehouse_id, "','", entity.qty, "','", EscapeSqlLiteral(entity.createUser), "','", EscapeSqlLiteral(entity.createTime), "','", EscapeSqlLiteral(entity.currentStatus), "','", EscapeSqlLiteral(entity.remark), "','", EscapeSqlLiteral(entity.operationType), "') ");
                                erpSqls[index] = statement;
                                index++;
                                // Each insert is also appended to the daily log file before the
                                // batch is sent, so the log keeps a record of attempts that fail.
                                Write(statement);
                            }
                            // The whole batch goes in one service call, and only the exact string
                            // "OK" counts as success. Any other text is shown as the error, and
                            // the local rows stay N so the upload can be retried.
                            string result = client.ExeSqlsERP(erpSqls);
                            if (result.Equals("OK"))
                            {
                                // This runs only after ERP success. Flagging first would leave
                                // rows marked Y after a failed send, and the query above would no
                                // longer find them.
                                ClientUtilities.ExeSQLs(sqls);
                                // Re-runs the detail queries so the upload_erp column shows the
                                // new flags.
                                this.ndgIOInfo_SelectionChanged(null, null);
                                ClientUtilities.ShowMessageWPF("上传成功!", MsgType.OK, true);
                            }
                            else
                            {
                                ClientUtilities.ShowMessageWPF(result, MsgType.Error, true);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ClientUtilities.ShowMessageAndBeepWPF(exception.Message, MsgType.Error, true);
            }
        }

        private void Query()
        {
            try
            {
                // Work order is a prefix match, and the other filters are substring matches. An
                // empty work order gives nvl('%',' '), which matches everything. Missing prices
                // count as 0, and each amount is a summed quantity times a unit price: in_total
                // 100 with process_price 1.5 gives in_process_price 150.
                string sql = string.Format("select t.work_order,c.customer_type,a.customer_code,t.warehouse_code,\r\n                                                t.part_no,p.part_name,\r\n                                                sum(t.in_warehouse_qty) as in_total,nvl(c.process_price,0) process_price,nvl(c.test_price,0) test_price,nvl(c.backwelding_price,0) backwelding_price,nvl(c.purchase_price,'0') purchase_price,sum(t.in_warehouse_qty)*nvl(c.process_price,0) in_process_price,\r\n                                                sum(t.in_warehouse_qty)*nvl(c.test_price,0) in_test_price,sum(t.in_warehouse_qty)*nvl(c.backwelding_price,0) in_backwelding_price,sum(t.in_warehouse_qty)*nvl(c.purchase_price,0) in_purchase_price,\r\n                                                sum(t.out_warehouse_qty) as out_total,sum(t.out_warehouse_qty)*nvl(c.process_price,0) out_process_price,sum(t.out_warehouse_qty)*nvl(c.test_price,0) out_test_price,sum(t.out_warehouse_qty)*nvl(c.backwelding_price,0) out_backwelding_price,sum(t.out_warehouse_qty)*nvl(c.purchase_price,0) out_purchase_price\r\n                                                from t_wms_product_count t,t_bd_part p,t_pd_wo a,t_pd_stage_plan b,t_pd_production_plan c\r\n                                                where t.part_no = p.part_no \r\n                                                and t.work_order =a.work_order \r\n                                                and a.stage_plan_no=b.stage_plan_no\r\n                                                and b.plan_id=c.plan_id\r\n                                                and nvl(t.work_order,' ') like nvl('{0}%',' ')\r\n                                                and t.warehouse_code like'%{1}%'\r\n                                                and t.part_no like'%{2}%'\r\n                                                and c.customer_type like '%{3}%'\r\n                                                and a.customer_code like '%{4}%'\r\n                                                ", this.txtWorkOrder.Text.Trim().Replace("'", "''"), this.cmbWarehouseCode.Text.Trim().Replace("'", "''"), this.txtPartNo.Text.Trim().Replace("'", "''"), this.txtCustomerType.Text.Trim().Replace("'", "''"), this.txtCustomer.Text.Trim().Replace("'", "''"));
                if (!string.IsNullOrEmpty(this.dpk_StartTime.Text))
                {
                    sql = string.Concat(sql, " and (to_char( t.create_time,'yyyy/MM/dd HH24:MI')>=TO_CHAR( TO_DATE('", Convert.ToDateTime(this.dpk_StartTime.Text).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), "','yyyy/MM/dd HH24:MI:SS') ,'yyyy/MM/dd HH24:MI'))");
                }
                if (!string.IsNullOrEmpty(this.dpk_EndTime.Text))
                {
                    sql = string.Concat(sql, " AND (to_char(t.create_time,'yyyy/MM/dd HH24:MI') <= TO_CHAR( TO_DATE('", Convert.ToDateTime(this.dpk_EndTime.Text).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), "','yyyy/MM/dd HH24:MI:SS'),'yyyy/MM/dd HH24:MI'))");
                }
                // Unit prices are in the group by, so one work order, warehouse and part splits
                // into separate rows if its plans carry different prices.
                sql = sql + " group by t.work_order,t.warehouse_code,t.part_no,p.part_name,c.customer_type,a.customer_code,c.process_price,c.test_price,c.backwelding_price,c.purchase_price order by t.work_order";
                this.ndgIOInfo.MyDataTable = ClientUtilities.ExeSql(sql);
                // Clears the serial-number grid, since the previous selection no longer applies to
                // the new summary.
                this.ndgIODetailInfo.MyDataTable = new DataTable();
                // In the select list, positions 7–14 are the four unit prices and the four
                // in-amounts, and 16–19 are the four out-amounts. in_total (6) and out_total (15)
                // stay visible. Adding or reordering select columns shifts these indices.
                if (!this.PFlag)
                {
                    this.ndgIOInfo.DataGrid.Columns[7].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[8].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[9].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[10].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[11].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[12].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[13].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[14].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[16].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[17].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[18].Visibility = Visibility.Collapsed;
                    this.ndgIOInfo.DataGrid.Columns[19].Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception exception)
            {
                ClientUtilities.ShowMessageAndBeepWPF(exception.Message, MsgType.Error, true);
            }
        }

        /// <summary>
        /// Pressing Enter in the part number box runs the same query as the button.
        /// </summary>
        private void TxtPartNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.Query();
            }
        }

        /// <summary>
        /// Pressing Enter in the work order box runs the same query as the button.
        /// </summary>
        private void TxtWorkOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.Query();
            }
        }

        /// <summary>
        /// Does one-time setup. Later Loaded events return at the guard below.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.isLoaded)
                {
                    this.isLoaded = true;
                }
                else
                {
                    return;
                }
                // The translation file sits next to this assembly and shares its file name, with a
                // .xml extension.
                this._languageHelper = new XMLLanguageHelper(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location) + ".xml", ClientUtilities.LanguageType);
                this._languageHelper.SetLanguageControlWPF(this);
                this._Function = this.Tag as FunctionBundleEntity;
                string sql = "select t.warehouse_code,t.warehouse_name,t.* from t_wms_warehouse t where t.enabled ='Y' and t.process_level<>0";
                DataTable table = ClientUtilities.ExeSql(sql);
                // A blank first row lets the user clear the warehouse choice. The empty text then
                // becomes like '%%' in Query and matches all warehouses.
                table.Rows.InsertAt(table.NewRow(), 0);
                this.cmbWarehouseCode.DisplayMemberPath = "WAREHOUSE_CODE";
                this.cmbWarehouseCode.SelectedValuePath = "WAREHOUSE_CODE";
                this.cmbWarehouseCode.ItemsSource = table.DefaultView;
                // Subscribed here rather than per query, and the isLoaded guard keeps this to a
                // single subscription.
                this.ndgIOInfo.DataGrid.SelectionChanged += this.ndgIOInfo_SelectionChanged;
                // The default range runs from seven days ago to one day ahead, so records created
                // today fall inside the end bound.
                this.dpk_StartTime.Value = DateTime.Now.AddDays(-7);
                this.dpk_EndTime.Value = DateTime.Now.AddDays(1);
                // The upload item is on the summary grid's menu, and its header text goes through
                // the language helper.
                ContextMenu menu = new ContextMenu();
                MenuItem item = new MenuItem {
                    Header = this._languageHelper.SetLanguageText("Upload ERP")
                };
                menu.Items.Add(item);
                this.ndgIOInfo.MyContextMenu = menu;
                item.Click += this.MenuItemUploadErp_Click;
                // Any role of the employee that grants permission '14' on this function turns
                // PFlag on. The employee ID is concatenated into the literal as-is.
                sql = "select b.* from t_sys_emp_role a,t_sys_role_fun_permission b,\r\n                        t_sys_function c\r\n                        where a.role_id = b.role_id\r\n                        and b.function_id = c.function_id\r\n                        and b.permission_id = '14'\r\n                        and c.function_name = 'Product Warehouse IO Report'\r\n                        and a.emp_id = '" + ClientUtilities.EmployeeID + "'";
                table = ClientUtilities.ExeSql(sql);
                if (table.Rows.Count > 0)
                {
                    this.PFlag = true;
                }
            }
            catch (Exception exception)
            {
                ClientUtilities.ShowMessageAndBeepWPF(exception.Message, MsgType.Error, true);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal. Convert.ToString
        /// turns a null object into an empty string, so null keys become ''.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Appends one time-stamped line to a daily file in a Log folder under the application's
        /// base directory. The folder is created on first use.
        /// </summary>
        public static void Write(string message)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            path = Path.Combine(path, "Log");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The file is named by day with no extension, so each day's messages go into one file.
            path = Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd"));
            // Opening with append true adds to an existing day file instead of replacing it.
            using (StreamWriter writer = new StreamWriter(path, true))
            {
                // Only errors from the write itself are swallowed. Creating the folder or opening
                // the file can still throw to the caller, which the upload handler's catch
                // reports.
                try
                {
                    writer.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + message);
                    writer.Flush();
                }
                catch
                {
                }
            }
        }
    }
}
