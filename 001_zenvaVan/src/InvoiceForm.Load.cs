/*
 * Loads a saved record into the invoice form and checks and rebuilds its line tables before they
 * are written back. LoadHeader fills the editors and form fields from one header row, then fills
 * detailTable through LoadLinkRows and pricingTable through LoadDetailGrid, calls LoadRecordRows
 * and switches the form to edit mode. LoadSummaryFields and LoadGridItems fill the same editors
 * and pricingTable from a second query, giving rows a different state value. ValidateAllocations
 * checks counts in pricingTable and sourceTable against detailTable. SyncLinkedRows and
 * SyncDetailRows compare stored rows with the in-memory tables and queue their changes on one
 * shared RecordWriter. Every query makes three dataGateway.uf calls in the same order, and a
 * positive result from the third ends the method.
 */
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using System.Windows.Forms;


using System.Data.SQLite;


namespace zenvaVan;
	public sealed partial class InvoiceForm:  DevExpress.XtraEditors.XtraForm
	{
 /// <summary>
 /// Returns 1 after showing a warning when any count does not match, and 0 otherwise; a null
 /// pricingTable returns 0 with no check and no message. Each pricingTable row gets up to two
 /// checks. The first compares its unit-converted quantity with the matching detailTable rows. The
 /// second, for composite rows, compares each child row in sourceTable with the detailTable rows
 /// for that child.
 /// </summary>
 private int  ValidateAllocations()
 {
    string productCode=string.Empty;
    string message=string.Empty;
    int  quantity=0;
    DataRow row;
    int  errorCount=0;
    string unitName=string.Empty;
    double factor=0;
    int  linkedCount=0;
    int  requiredCount=0;
    string itemKey=string.Empty;
    factor=0;
    int  baseQuantity=0;

    if(pricingTable == null)
      return 0;

    // Each mismatch appends a piece to this text, and the closing piece is appended after the
    // loop; the text is only shown when errorCount is above zero.
    message=StringLookup.alk(-374803429);
    foreach(DataRow entry   in pricingTable.Rows)
     {
    	 row=entry;
    	// Reset for every row so that a value from the previous row cannot reach the comparisons
    	// below.
    	quantity=0;
    	baseQuantity=0;
    	itemKey=ValueConverter.wmh(row[StringLookup.alk(-374597164)]);
    	quantity=ValueConverter.wmj(row[StringLookup.alk(-374601142)]);

    	productCode=ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
    	unitName=ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
      
      //Aqui se calcula el factor de la unidad de  medida  para la conversion a unidades pequenas
    	factor=priceCalculator.gmz(productCode,unitName,1);
    	// Convert.ToInt32 rounds the factor to the nearest integer, with halves going to the even
    	// neighbour. A factor of 12 turns quantity 3 into 36, while a factor of 2.5 becomes 2.
    	quantity *= Convert.ToInt32(factor);
    	baseQuantity =quantity; // sub total  de productos   terminados 
    	// Only rows whose column holds this lookup value are compared. Example: quantity 2 with
    	// factor 6 must match 12 detailTable rows that carry this row's key.
    	if(ValueConverter.wmh(row[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
     	{
	    	
	    	linkedCount=CountRowsByCode(itemKey)  ;
    		if(quantity !=linkedCount)
	    	{
	    		 message=message+StringLookup.alk(-374855912)+productCode+StringLookup.alk(-374584579)+ValueConverter.wmh(row[StringLookup.alk(-374602098)])+StringLookup.alk(-374803366);
	    		errorCount=errorCount+1;
	    	}
      	}


    	// This test is separate from the one above, so a single row can add an error from both
    	// checks.
    	if((ValueConverter.wmh(row[StringLookup.alk(-374572288)]).Equals(StringLookup.alk(-374582383)))) //Producto Compuesto 
    	{

    		// The whole of sourceTable is scanned for each composite row, so the work grows with
    		// the product of the two row counts.
    		foreach(DataRow componentRow   in sourceTable.Rows)
    		{
    			quantity=0;
    			// A child row belongs to this pricingTable row when its parent column equals the
    			// row key read earlier.
    			if(ValueConverter.wmh(componentRow[StringLookup.alk(-374801315)]).Equals(itemKey))
    			{   
    				if(ValueConverter.wmh(componentRow[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
    				{
		    			quantity=ValueConverter.wmj(componentRow[StringLookup.alk(-374601142)]);
		    			productCode=ValueConverter.wmh(componentRow[StringLookup.alk(-374521626)]);
		    			unitName=ValueConverter.wmh(componentRow[StringLookup.alk(-374550140)]);
		    			// The child is counted through CountRowsByName. That method matches the
		    			// child's key against a different detailTable column than the one
		    			// CountRowsByCode uses.
		    			linkedCount=CountRowsByName( ValueConverter.wmh(componentRow[StringLookup.alk(-374597164)]));
		    			factor=priceCalculator.gmz(productCode,unitName,1);
		    			// The child's per-unit count is scaled by the parent's converted quantity.
		    			// Example: child quantity 2 with factor 1 under a baseQuantity of 12 needs
		    			// 24 rows.
		    			requiredCount= quantity * Convert.ToInt32(factor);
	    				requiredCount = requiredCount * baseQuantity ; // sub total  de productos   terminados por  productos compuestos
		    			if(requiredCount !=linkedCount)
		    			{
		    				 message=message+StringLookup.alk(-374780547)+productCode+StringLookup.alk(-374584579)+ValueConverter.wmh(componentRow[StringLookup.alk(-374602098)])+StringLookup.alk(-374803366);
		    				errorCount=errorCount+1;
		    			}
	    			}
    			}
    		}
    	}
     }


		 message=message+(StringLookup.alk(-374803375)) ;
     if(errorCount>0)
     {
     	MessageBox.Show(message,AppInfo.ezh,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
     	
     	// quantity is reused here to hold the return value, 1 when errors were found and 0 when
     	// none were.
     	quantity=1;
     }
     else
     	quantity=0;




       return quantity;
  }


  /// <summary>
  /// Counts the detailTable rows whose key column equals codigo, using String.Equals, which is
  /// exact and case-sensitive. It returns 0 when detailTable has no rows or none of them match.
  /// </summary>
  private int  CountRowsByCode(string @codigo)
  {
    int  count=0;
    foreach (System.Data.DataRow row in   detailTable.Rows)
	{
		if(ValueConverter.wmh(row[StringLookup.alk(-374597164)]).Equals(@codigo))
		{
			count=count+1;
			}
		
	}
	return count;



  }


  /// <summary>
  /// Same counting as CountRowsByCode, but on the detailTable column that LoadLinkRows fills from a
  /// separate stored column. A key found in the other column is not counted here.
  /// </summary>
  private int  CountRowsByName(string name)
  {
    int  count=0;
    foreach (System.Data.DataRow row in   detailTable.Rows)
	{
		if(ValueConverter.wmh(row[StringLookup.alk(-374801493)]).Equals(name))
		{
			count=count+1;
			}
		
	}
	return count;

  }

 /// <summary>
 /// Compares the stored link rows of the current transaction with detailTable in two passes,
 /// queueing work on the writer passed in by the caller. First, stored rows whose link code is no
 /// longer in detailTable are passed to gnb. Then detailTable rows in the given state are passed to
 /// gmz. A positive query result returns before anything is queued.
 /// </summary>
 void SyncLinkedRows(ref RecordWriter writer)
		{
			string linkCode;
			string  transactionCode;
			
			

			int  rowIndex=-1;
			transactionCode=string.Empty;
			linkCode=string.Empty;
			
      // The transaction code comes from the codeEdit text, so that editor must already hold the
      // loaded record's code; LoadHeader sets it from the header row.
      transactionCode =((Control)codeEdit).Text; //  codigo   de   transaccion





			dataGateway.uf(StringLookup.alk(-374780581));  
			dataGateway.uf(StringLookup.alk(-374817598),transactionCode);  
			 DataTable   storedRows=null; 
			 int result=dataGateway.uf(StringLookup.alk(-374597992),ref storedRows);
			 if(result>0)
			 	return;
		
			foreach(DataRow storedRow in  storedRows.Rows)
			{
				 linkCode=ValueConverter.wmh(storedRow[StringLookup.alk(-374851023)]);
		     string itemCode=ValueConverter.wmh(storedRow[StringLookup.alk(-374780894)]);
		     // An index of -1 from tca is treated as the link code being absent from detailTable.
		     rowIndex=ValueConverter.tca(detailTable,StringLookup.alk(-374851023),linkCode);
		    if(rowIndex==-1)
		    {
		    	priceCalculator.gnb(linkCode, itemCode, unitCode,StringLookup.alk(-374582255), ref writer);
		    }
		
			}
			foreach(DataRow detailRow in detailTable.Rows)
			{
				linkCode=ValueConverter.wmh(detailRow[StringLookup.alk(-374851023)]);
				// Only detailTable rows in this state go to gmz. Rows loaded by LoadLinkRows carry
				// a different state value, so they are not sent again here.
				if(ValueConverter.wmh(detailRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{

	  			  priceCalculator.gmz(linkCode,ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]),ValueConverter.wmh(detailRow[StringLookup.alk(-374597164)]),ValueConverter.wmh(detailRow[StringLookup.alk(-374801493)]),transactionCode, unitCode, StringLookup.alk(-374582215),ref writer);

				}	
			}
		}

   /// <summary>
   /// Brings the stored detail rows of the transaction in line with sourceTable through the shared
   /// writer. Stored rows that are missing from sourceTable are reversed and deleted. Each
   /// sourceTable row then takes one of three branches chosen by its state column: a full update,
   /// an insert, or an update of only the parent quantity and unit. A positive query result returns
   /// before any write is queued.
   /// </summary>
   private  void   SyncDetailRows(ref RecordWriter writer)
    {
      string itemKey;
   		double parentQuantity;
      string transactionCode;
   		DataRow storedRow;
   		
   		string parentUnit;
   		DataTable storedRows;
    	int rowIndex=-1;
    	transactionCode=string.Empty;
    	itemKey=string.Empty; 
    	parentQuantity=0;
    	parentUnit=string.Empty;   
    
   
      transactionCode =((Control)codeEdit).Text; //  codigo   de   transaccion
    
      dataGateway.uf(StringLookup.alk(-374780877));
      dataGateway.uf(StringLookup.alk(-374598005),transactionCode);  
      storedRows=null;
      int  result=dataGateway.uf(StringLookup.alk(-374597992),ref storedRows);
      if(result>0)
      {
      	return;
      }
    
   		foreach(DataRow sourceRow in storedRows.Rows)
   		{
   			itemKey=ValueConverter.wmh(sourceRow[StringLookup.alk(-374597164)]);
   			rowIndex=ValueConverter.tca(sourceTable,StringLookup.alk(-374597164),itemKey);
    		if(rowIndex==-1)
   			{

   				// For a removed row, gmz receives the stored quantity multiplied by the stored
   				// parent quantity. Example: 3 times 2 passes 6.
   				priceCalculator.gnc(ValueConverter.wmh(sourceRow[StringLookup.alk(-374597610)]),ValueConverter.wmh(sourceRow[StringLookup.alk(-374597164)]),StringLookup.alk(-374782918),StringLookup.alk(-374582255),ref writer);
   				priceCalculator.gmz(ValueConverter.wmh(sourceRow[StringLookup.alk(-374521626)]),rateCode,ValueConverter.wmh(sourceRow[StringLookup.alk(-374550140)]),ValueConverter.wmi(sourceRow[StringLookup.alk(-374601142)])*ValueConverter.wmi(sourceRow[StringLookup.alk(-374817084)]),ValueConverter.wmh(sourceRow[StringLookup.alk(-374819980)]), ref writer);

					// Every write in this method follows the same order. It opens with the
					// kind-and-table dly, sets values through the two-argument dlz, adds the key
					// condition through the four-argument dly, and ends with the argument-free
					// dlz. Inserts leave out the key condition.
					writer.dly(RecordWriter.BatchKind.Delete,StringLookup.alk(-374817776));
			        writer.dly(StringLookup.alk(-374597164),StringLookup.alk(-374582135),itemKey,"");
			        writer.dlz();
  
   			}
   		}
   		
   		foreach(DataRow  currentRow in sourceTable.Rows)
   		{
   			itemKey=ValueConverter.wmh(currentRow[StringLookup.alk(-374597164)]);
   			string parentKey=ValueConverter.wmh(currentRow[StringLookup.alk(-374801315)]);
   			
   			// Parent quantity and unit are read from the pricingTable row named by parentKey
   			// through the ref locals. They are written into every branch below.
   			ValueConverter.tca(pricingTable,parentKey,ref parentQuantity, ref parentUnit);
   			if(ValueConverter.wmh(currentRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
   			{
   				// The stored row is fetched before the update so the old quantity and parent
   				// quantity can still be passed to gmz once the new values have been queued.
   				storedRow=ValueConverter.wlz(storedRows,StringLookup.alk(-374597164),itemKey);
   				
   				writer.dly(RecordWriter.BatchKind.Update,StringLookup.alk(-374817776));
   				writer.dlz(StringLookup.alk(-374597164),ValueConverter.wmh(currentRow[StringLookup.alk(-374597164)]));
   				writer.dlz(StringLookup.alk(-374801315),ValueConverter.wmh(currentRow[StringLookup.alk(-374801315)]));
   				writer.dlz(StringLookup.alk(-374597610),transactionCode);
   				writer.dlz(StringLookup.alk(-374572288),unitCode);
   				writer.dlz(StringLookup.alk(-374550112),ValueConverter.wmh(currentRow[StringLookup.alk(-374550112)]));
   				writer.dlz(StringLookup.alk(-374521626),ValueConverter.wmh(currentRow[StringLookup.alk(-374521626)]));
   				writer.dlz(StringLookup.alk(-374601142),ValueConverter.wmi(currentRow[StringLookup.alk(-374601142)]));
   				writer.dlz(StringLookup.alk(-374550140),ValueConverter.wmh(currentRow[StringLookup.alk(-374550140)]));
   				writer.dlz(StringLookup.alk(-374550213),ValueConverter.wmi(currentRow[StringLookup.alk(-374550213)]));
   				writer.dlz(StringLookup.alk(-374817084),parentQuantity);
   				writer.dlz(StringLookup.alk(-374817068),parentUnit);
   				writer.dlz(StringLookup.alk(-374600381),ValueConverter.wmi(currentRow[StringLookup.alk(-374600381)]));
   				// Each write is stamped with the local time at which it is queued, not with the
   				// record's own date.
   				writer.dlz(StringLookup.alk(-374572788),DateTime.Now);
   				writer.dly(StringLookup.alk(-374597164),StringLookup.alk(-374582135),itemKey,"");
   				writer.dlz();
   				
   				// gmz receives the old stored amount and the new amount negated. Example: stored 3
   				// times 2 passes 6, and a new quantity of 4 under a parent quantity of 5 passes
   				// -20.
   				priceCalculator.gmz(ValueConverter.wmh(storedRow[StringLookup.alk(-374521626)]),rateCode,ValueConverter.wmh(storedRow[StringLookup.alk(-374550140)]),ValueConverter.wmi(storedRow[StringLookup.alk(-374601142)])*ValueConverter.wmi(storedRow[StringLookup.alk(-374817084)]),((Control)detailComboBox).Text,ValueConverter.wmh(currentRow[StringLookup.alk(-374550140)]),-1*ValueConverter.wmi(currentRow[StringLookup.alk(-374601142)])*parentQuantity,ValueConverter.wmh(currentRow[StringLookup.alk(-374572288)]), ref writer);
   				
   			}
   			else
   				if(ValueConverter.wmh(currentRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
   			{
   				// The insert carries the same columns as the full update above but has no key
   				// condition.
   				writer.dly(RecordWriter.BatchKind.Insert,StringLookup.alk(-374817776));
   				writer.dlz(StringLookup.alk(-374597164),ValueConverter.wmh(currentRow[StringLookup.alk(-374597164)]));
   				writer.dlz(StringLookup.alk(-374801315),ValueConverter.wmh(currentRow[StringLookup.alk(-374801315)]));
   				writer.dlz(StringLookup.alk(-374597610),transactionCode);
   				writer.dlz(StringLookup.alk(-374572288),unitCode);
   				writer.dlz(StringLookup.alk(-374550112),ValueConverter.wmh(currentRow[StringLookup.alk(-374550112)]));
   				writer.dlz(StringLookup.alk(-374521626),ValueConverter.wmh(currentRow[StringLookup.alk(-374521626)]));
   				writer.dlz(StringLookup.alk(-374601142),ValueConverter.wmi(currentRow[StringLookup.alk(-374601142)]));
   				writer.dlz(StringLookup.alk(-374550140),ValueConverter.wmh(currentRow[StringLookup.alk(-374550140)]));
   				writer.dlz(StringLookup.alk(-374550213),ValueConverter.wmi(currentRow[StringLookup.alk(-374550213)]));
   				writer.dlz(StringLookup.alk(-374817084),parentQuantity);
   				writer.dlz(StringLookup.alk(-374817068),parentUnit);
   				writer.dlz(StringLookup.alk(-374600381),ValueConverter.wmi(currentRow[StringLookup.alk(-374600381)]));
   				writer.dlz(StringLookup.alk(-374572788),DateTime.Now);
   				writer.dlz();
   			
         // A new row has no stored counterpart, so only the negated new amount is passed, without
         // the rateCode and old-amount arguments.
         priceCalculator.gmz(ValueConverter.wmh(currentRow[StringLookup.alk(-374521626)]),((Control)detailComboBox).Text,ValueConverter.wmh(currentRow[StringLookup.alk(-374550140)]),-1*ValueConverter.wmi(currentRow[StringLookup.alk(-374601142)])*parentQuantity,ValueConverter.wmh(currentRow[StringLookup.alk(-374572288)]),ref writer);
   				
   			}
   			else	
   			{
				// For rows in any other state, only the parent quantity and unit are rewritten.
				// gmz still receives the old stored amount together with the negated current one.
				storedRow=ValueConverter.wlz(storedRows,StringLookup.alk(-374597164),itemKey);
				
				writer.dly(RecordWriter.BatchKind.Update,StringLookup.alk(-374817776));
				writer.dlz(StringLookup.alk(-374817084),parentQuantity);
				writer.dlz(StringLookup.alk(-374817068),parentUnit);
				writer.dly(StringLookup.alk(-374597164),StringLookup.alk(-374582135),itemKey,"");
				writer.dlz();
				
   				priceCalculator.gmz(ValueConverter.wmh(storedRow[StringLookup.alk(-374521626)]),rateCode,ValueConverter.wmh(storedRow[StringLookup.alk(-374550140)]),ValueConverter.wmi(storedRow[StringLookup.alk(-374601142)])*ValueConverter.wmi(storedRow[StringLookup.alk(-374817084)]),((Control)detailComboBox).Text,ValueConverter.wmh(currentRow[StringLookup.alk(-374550140)]),-1*ValueConverter.wmi(currentRow[StringLookup.alk(-374601142)])*parentQuantity,ValueConverter.wmh(currentRow[StringLookup.alk(-374572288)]), ref writer);
   				
   			}
   			
   		}
    
   		
      
   }

  /// <summary>
  /// Fills the form from the header row for recordKey, then loads the line tables and switches to
  /// edit mode. If the query result is positive, the method returns before canRecalculate is
  /// touched. Otherwise canRecalculate stays false until the end, including when the header has no
  /// rows.
  /// </summary>
  void   LoadHeader(  string recordKey)
  {
    dataGateway.uf(StringLookup.alk(-374780935));
    dataGateway.uf(StringLookup.alk(-374598005), recordKey);
    
    
    DataTable      header=null;
    double total,paid;

    int   result=dataGateway.uf(StringLookup.alk(-374597992),ref header);
    if(result>0)
    return;
    canRecalculate=false;
    
    // ResetEntryFields is called before any editor is filled, also when the header turns out to be
    // empty.
    ResetEntryFields();
    
    if(header!=null && header.Rows.Count>0)
    {
      

      ((BaseEdit)codeEdit).EditValue=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374597610)]);
        ((BaseEdit)descriptionEdit).EditValue=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374601691)]);
        ((BaseEdit)detailComboBox).EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374817197)]);
        ((BaseEdit)dateEdit).EditValue = ValueConverter.tca(header.Rows[0][StringLookup.alk(-374600762)]);
        ((BaseEdit)categoryLookUp).EditValue=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374470548)]);
        ((BaseEdit)bankLookUp).EditValue=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782681)]);

        // These fields are kept on the form apart from the editors, so they hold the stored values
        // even if the editors are changed later.
        bankCode=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782681)]);

        dateText=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782665)]);
        currencyCode2=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782714)]);
        branchCode=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782699)]);


        ((BaseEdit)accountEdit).EditValue=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374802898)]);
        ((BaseEdit)typeComboBox).EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374586843)]);
      ((BaseEdit)quantityEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374599582)]);
        ((BaseEdit)customerCodeEdit).EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374600856)]);
      ((BaseEdit)subtotalEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374601676)]);
      ((BaseEdit)amountEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802920)]);
      ((BaseEdit)taxEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374436580)]);
      ((BaseEdit)totalEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802824)]);

      ((BaseEdit)additionalEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802840)]);

	  firstAmount=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374782734)]);
	  secondAmount=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374782780)]);
	  thirdAmount=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374782762)]);
	  fourthAmount=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374782936)]);
	  dateCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374802873)]);
	  numberCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374802860)]);
	  customerCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374803036)]);
	  bankCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374803024)]);
	  currencyCode3=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374803072)]);
	  amountCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782620)]);
	  accountKey=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374802961)]);
	  periodCode=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782604)]);
	  discountCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782652)]);
	  ((BaseEdit)paidEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802949)]);
	  ((BaseEdit)changeEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802996)]);
	  ((BaseEdit)noteEdit).EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374802980)]);
	  includeSurcharge =ValueConverter.wmm(header.Rows[0][StringLookup.alk(-374803178)]);
	  previousBalance=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374782633)]);
	  pendingAdjustment=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374782808)]);
      // Adds the paid and change editors, which were just set from the header, to the two stored
      // balances. Example: 100 + 0 + 20 + 5 gives 125.
      grandTotal=   Convert.ToDouble(((BaseEdit)paidEdit).EditValue)+Convert.ToDouble(((BaseEdit)changeEdit).EditValue)+previousBalance+pendingAdjustment;
      
	  categoryTag=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782788)]);
	  pendingReference=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782841)]);
	  pendingCode=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782827)]);
	  pendingStatus=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374782962)]);
	  previousProduct =((BaseEdit)categoryLookUp).EditValue.ToString();
    ((BaseEdit)taxRateEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374429475)]);
 ((BaseEdit)creditEdit).EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374429464)]);
      
     // hintText comes from the same column as creditEdit. Any text in it other than blanks
     // disables deletePaymentButton.
     hintText = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374429464)]);

    remarkCaption=ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374803157)]);
      
      
      ((BaseEdit)paidAmountEdit).EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374803145)]);

      // previousAmount keeps the stored paid amount by itself, while defaultPayment also adds the
      // vxn result for the account text. Example: stored 50 and vxn 30 give 80 and 50.
      defaultPayment=   ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374803145)]);


      previousAmount=defaultPayment;
      defaultPayment=priceCalculator.vxn(((Control)accountEdit).Text) + defaultPayment;

      if(!hintText.Trim().Equals(string.Empty))
      {
        
          ((Control)deletePaymentButton).Enabled=false;
      }
      else
      {
        ((Control)deletePaymentButton).Enabled=true;
      }


      // Any exception while reading the due date is swallowed, which leaves dueDateEdit and
      // daysSpin unset. Both dates are cut to their Date part, so a due date 10 days after the
      // header date gives 10 whatever the times of day.
      try
      {
      ((BaseEdit)dueDateEdit).EditValue = ValueConverter.wmg(header.Rows[0][StringLookup.alk(-374803193)]).Date;
        
        TimeSpan span=
        (ValueConverter.wmg(header.Rows[0][StringLookup.alk(-374803193)])).Date-(ValueConverter.wmg(header.Rows[0][StringLookup.alk(-374600762)])).Date;
        daysSpin.Value=span.Days;



      }
      catch(Exception)
      {

      }
       total=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802824)]);
      paid=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374802949)]);
      // The overpaid editor shows only when paid is strictly more than total. Example: paid 120
      // against total 100 shows 20, while equal amounts hide it and store 0.
      if(paid>total)
      {
         ((Control)overpaidLabel).Visible=true;
         ((Control)overpaidEdit).Visible=true;
         ((BaseEdit)overpaidEdit).EditValue=(paid-total);
         

         
      }
      else
      {
         ((Control)overpaidLabel).Visible=false;
         ((Control)overpaidEdit).Visible=false;
         ((BaseEdit)overpaidEdit).EditValue=(0);
      }
      RecalculateFromSource();
      // rateCode is copied from detailComboBox after the header value has been put in that combo
      // box.
      rateCode=((Control)detailComboBox).Text;
     
    
      // detailTable is filled before pricingTable, and both are filled before the form is put into
      // edit mode.
      LoadLinkRows(recordKey);
      
      LoadDetailGrid(recordKey);
      LoadRecordRows(recordKey);
      currentState=ValueConverter.EditMode.Edit;
      ApplyFormMode();
      
      double postedAmount=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374862052)]);
      double appliedAmount=ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374861974)]);
      // When posted plus applied is above zero, the line and type editors are locked and the
      // add-line and reopen buttons are disabled. These settings come after ApplyFormMode, so they
      // are the last ones made here.
      if(postedAmount+appliedAmount>0)
      {
        ((DevExpress.XtraEditors.Repository.RepositoryItem)categoryLookUp.Properties).ReadOnly=true;
        ((Control)addLineButton).Enabled=false;
        ((DevExpress.XtraEditors.Repository.RepositoryItem)typeComboBox.Properties).ReadOnly=true;
        ((DevExpress.XtraEditors.Repository.RepositoryItem)quantityEdit.Properties).ReadOnly=true;
        ((Control)reopenButton).Enabled=false;
        
      }


      // Called with null sender and arguments so that the handler's effects run once for the
      // loaded record.
      OnRowSelectionChanged(null,null) ;
      ToggleRateEnabled();
    }
    canRecalculate=true;


  }


  /// <summary>
  /// Rebuilds pricingTable through CreateItemTable and fills it from the stored lines of recordKey.
  /// Every row is marked with the same loaded state that LoadLinkRows uses. rowSequence is raised
  /// to the highest sequence that wlw takes from the keys; for example, keys giving 3 and 7 leave
  /// it at least 7.
  /// </summary>
  void LoadDetailGrid(string recordKey)
  {
    
    dataGateway.uf(StringLookup.alk(-374782946));
    dataGateway.uf(StringLookup.alk(-374598005), recordKey);
    
    DataTable  rows=null;

    int index,sequence=0;
    int    result=dataGateway.uf(StringLookup.alk(-374597992),ref rows);
    if(result>0)
    return;
    CreateItemTable();
    if(rows!=null)
    {
      for(index=0;index<rows.Rows.Count;index++)
      {
        


        DataRow newRow=pricingTable.NewRow();
        sequence=Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374597164)])));
        newRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374597164)]);
        // This loaded state differs from the one LoadGridItems sets, which keeps stored lines
        // apart from lines added later.
        newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
        newRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374521051)]);
        newRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374572288)]);
        newRow[StringLookup.alk(-374597320)] = ValueConverter.wmj(rows.Rows[index][StringLookup.alk(-374597320)]);
        newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374550112)]);
        newRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374602098)]);
        newRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374601142)]);


        newRow[StringLookup.alk(-374446797)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374446797)]);


        newRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374550140)]);
        newRow[StringLookup.alk(-374550213)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374550213)]);
        newRow[StringLookup.alk(-374521268)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374521268)]);
        newRow[StringLookup.alk(-374782358)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374782358)]);
        newRow[StringLookup.alk(-374782342)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374782342)]);
        newRow[StringLookup.alk(-374782390)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374782390)]);
        newRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374600381)]);
        newRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374600381)]);
        newRow[StringLookup.alk(-374436580)] = ValueConverter.wmi(rows.Rows[index][StringLookup.alk(-374436580)]);
        newRow[StringLookup.alk(-374802553)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374802553)]);
        newRow[StringLookup.alk(-374802452)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374802452)]);
        newRow[StringLookup.alk(-374550727)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374550727)]);
        
        
        pricingTable.Rows.Add(newRow);
      
        // rowSequence only grows here, so the keys LoadGridItems builds afterwards use numbers
        // above every loaded line.
        if(sequence>rowSequence)
        rowSequence=sequence;


      }
     }
     
     // The grid is bound once all rows are added, and the totals are then recalculated from
     // pricingTable.
     itemsGrid.DataSource=pricingTable;
      RecalculateTotals();
      
       rows =null;


  }


   /// <summary>
   /// Rebuilds detailTable through CreatePaymentTable and fills it from the stored link rows of
   /// recordKey. Stored columns are mapped into detailTable columns under other names, and every
   /// row gets the loaded state.
   /// </summary>
   void LoadLinkRows(string recordKey)
  {
    
    dataGateway.uf(StringLookup.alk(-374781395));
    dataGateway.uf(StringLookup.alk(-374598005),recordKey);
    
    DataTable  rows=null;

    
    int    result=dataGateway.uf(StringLookup.alk(-374597992),ref rows);
    if(result>0)
    return;
    CreatePaymentTable();
    if(rows!=null)
    {
      for(int index=0;index<rows.Rows.Count;index++)
      {
        DataRow newRow=detailTable.NewRow();
        newRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374780894)]);
        newRow[StringLookup.alk(-374801493)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374781520)]);
        newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);

          newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374550112)]);
          newRow[StringLookup.alk(-374851023)] = ValueConverter.wmh(rows.Rows[index][StringLookup.alk(-374851023)]);
         
        detailTable.Rows.Add(newRow);
        


      }
    }
       
       rows =null;


   }


   /// <summary>
   /// Fills the editors from a summary query filtered by recordKey and unitCode, then loads the
   /// grid lines through LoadGridItems. Unlike LoadHeader, it does not change canRecalculate or the
   /// form mode. It also reads detailComboBox from a different column.
   /// </summary>
   void LoadSummaryFields(string recordKey)
  {
    
    dataGateway.uf(StringLookup.alk(-374783172));
    dataGateway.uf(StringLookup.alk(-374598005),recordKey);
    dataGateway.uf(StringLookup.alk(-374554116),unitCode);


    DataTable    summary=null;

    
    int    result=dataGateway.uf(StringLookup.alk(-374597992),ref summary);
    if(result>0)
    return;

    if(summary!=null && summary.Rows.Count>0)
    {

      double paidValue=0;
      double appliedValue=0;
      ((BaseEdit)categoryLookUp).EditValue=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374470548)]);
      ((BaseEdit)bankLookUp).EditValue=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374782681)]);
      ((BaseEdit)typeComboBox).EditValue = ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374586843)]);
      ((BaseEdit)quantityEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374599582)]);
      ((BaseEdit)detailComboBox).EditValue=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374802751)]);
      ((BaseEdit)customerCodeEdit).EditValue = ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374600856)]);
      ((BaseEdit)subtotalEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374601676)]);
      ((BaseEdit)amountEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374802920)]);
      ((BaseEdit)taxEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374436580)]);
      ((BaseEdit)totalEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374802824)]);

      includeSurcharge =ValueConverter.wmm(summary.Rows[0][StringLookup.alk(-374803178)]);

    bankCode=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374782681)]);
      dateText=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374782665)]);
      currencyCode2=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374782714)]);
      branchCode=ValueConverter.wmh(summary.Rows[0][StringLookup.alk(-374782699)]);
    ((BaseEdit)additionalEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374802840)]);

      firstAmount=ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374782734)]);
      secondAmount=ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374782780)]);
      thirdAmount=ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374782762)]);
      fourthAmount=ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374782936)]);


      ((BaseEdit)taxRateEdit).EditValue = ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374429475)]);

       // The paid amount shown is the paid value minus the applied value, and defaultPayment and
       // previousAmount both take it with no vxn addition. Example: 100 paid and 40 applied give
       // 60.
       paidValue=  ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374803145)]);


      appliedValue=ValueConverter.wmi(summary.Rows[0][StringLookup.alk(-374804375)]);
      ((BaseEdit)paidAmountEdit).EditValue=paidValue-appliedValue;


      defaultPayment=   Convert.ToDouble(((BaseEdit)paidAmountEdit).EditValue);



      previousAmount=defaultPayment;
      RecalculateFromSource();
      
     LoadGridItems(recordKey);

    }

  }
   /// <summary>
   /// Rebuilds pricingTable through CreateItemTable from the stored items of recordKey. Each item
   /// becomes a row in the state that SyncDetailRows sends to its insert branch, under a newly
   /// built key. Composite items also get their revision rows through AddRevisionRows.
   /// </summary>
   void LoadGridItems(string recordKey)
  {
    
    dataGateway.uf(StringLookup.alk(-374783317));
    dataGateway.uf(StringLookup.alk(-374598005),recordKey);
    
    DataRow  newRow;
    DataTable items=null;
    
    int   result=dataGateway.uf(StringLookup.alk(-374597992),ref items);
    if(result>0)
    return;
    
    CreateItemTable();
    if(items!=null)
    {
      for(int index=0;index<items.Rows.Count;index++)
      {
        



        string    codigo=ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374550112)]);
        string    tipo=ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374572288)]);
        string     codigointerno=ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374597164)]);
        
        // rowSequence is raised before each key is built. Two rows made within the same clock tick
        // still get different keys, and the keys stay above the numbers LoadDetailGrid loaded.
        rowSequence+=1;
        
      
        double price=ValueConverter.wmi(items.Rows[index][StringLookup.alk(-374550213)]);
        double quantity=ValueConverter.wmi(items.Rows[index][StringLookup.alk(-374804612)]);
        double discount=ValueConverter.wmi(items.Rows[index][StringLookup.alk(-374521268)]);
        // The line key joins the code text, the description text, the current ticks and
        // rowSequence with one lookup separator.
        string lineKey=((Control)codeEdit).Text+StringLookup.alk(-374586280)+((Control)descriptionEdit).Text+StringLookup.alk(-374586280)+DateTime.Now.Ticks.ToString()+StringLookup.alk(-374586280)+rowSequence.ToString();
        
        newRow=pricingTable.NewRow();
        newRow[StringLookup.alk(-374597164)] = lineKey;
        newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
        newRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374521051)]);
        newRow[StringLookup.alk(-374572288)] = tipo;
        newRow[StringLookup.alk(-374597320)] = ValueConverter.wmj(items.Rows[index][StringLookup.alk(-374597320)]);
        newRow[StringLookup.alk(-374550112)] = codigo;
        newRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374602098)]);
        
        newRow[StringLookup.alk(-374601142)] = quantity;
        // The item quantity is written both to the quantity column and to this second column.
        newRow[StringLookup.alk(-374446797)] = quantity;
        
        newRow[StringLookup.alk(-374550140)] =ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374550140)]);
        newRow[StringLookup.alk(-374550213)] = price;
        newRow[StringLookup.alk(-374521268)] = discount;
        newRow[StringLookup.alk(-374782358)] = new Decimal (0);
        newRow[StringLookup.alk(-374782342)] = new Decimal (0);
        newRow[StringLookup.alk(-374782390)] = new Decimal (0);
        // The line amount is the price less its discount percent, times the quantity. Example:
        // price 10, discount 20 and quantity 3 give (10 - 2) * 3 = 24.
        newRow[StringLookup.alk(-374600381)] = (price-discount/100*price)*quantity;
        newRow[StringLookup.alk(-374436580)] = ValueConverter.wmi(items.Rows[index][StringLookup.alk(-374436580)]);
        // The source item's own key is kept in this column, since the row's key column now holds
        // the newly built lineKey.
        newRow[StringLookup.alk(-374802553)] = ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374597164)]);
        newRow[StringLookup.alk(-374802452)] = ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374802452)]);

        newRow[StringLookup.alk(-374550727)] =ValueConverter.wmh(items.Rows[index][StringLookup.alk(-374550727)]);

        pricingTable.Rows.Add(newRow);
        
        
        // Uses the same composite test as ValidateAllocations. AddRevisionRows receives the source
        // key and the new key after the row has been added.
        if(tipo.Equals(StringLookup.alk(-374582383)))
        { 
          AddRevisionRows(recordKey,codigointerno,lineKey);
        }
       
      }
    }
     // The grid is rebound after the loop, so it shows the rebuilt table and the totals are
     // recalculated from it.
     itemsGrid.DataSource=pricingTable;
      RecalculateTotals();
       items =null;


  }
 

 
  
	}
