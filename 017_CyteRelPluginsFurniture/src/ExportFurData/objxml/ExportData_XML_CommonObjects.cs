/*
 * Turns fastener data into XML accounting records: BindingAccountingXML copies name, code,
 * comment, currency name, price and extra from a CommonBinding and writes them inside a
 * BINDINGACCOUNTING element, while UserBindingAccountingXML starts from the same common fields of
 * a UserBinding and adds its supplier, the kit/assembly/group flags, the block name and a path
 * list, written inside USERBINDINGACCOUNTING. Failures when reading names are traced and replaced
 * with "####" so one bad binding does not stop the record from being built.
 */
using System;
using fo;
using fo.util;
using fo.material;
using fo.bnd;
using drarebex.sys;
using static SupportClass;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
			public class BindingAccountingXML : ElementXML
{
			public string    	name = string.Empty;
			public string		code = string.Empty;
			public string    	comment = string.Empty;
			public string 		currency = string.Empty;
			public double		price;
			public double		extra;
			public string 		code1C = string.Empty;


				public BindingAccountingXML(CommonBinding cb)
                {
                    name = cb.Name;
                    code = cb.code;
					comment = cb.comment;

					// Any exception while reading the currency name is caught and traced, and
					// "####" is written in its place.
					try {
 			            currency = cb.currency.Name;
					}
   					catch(Exception ex) {
						baseDir.traceErrorMessage("BindingAccountingXML::",ex);
						currency= "####";					
					}	
 			
					// The stored price is cast to double and then divided by 100, so a stored
					// 12345 becomes 123.45.
					price = (double)cb.price/100;
					extra = cb.extra;
				}
				
				public override void writeElement(string indent,  DataStream stream)
				{  
					writeBeginTag(indent, "BINDINGACCOUNTING", stream,true);
						writeBody(indent, stream);
					writeEndTag(indent, "BINDINGACCOUNTING", stream,true);
				}
				
				public override void writeBody(string indent,  DataStream stream)
				{     
 			    	string indent1 = indent + INDENTSTR;

			        writeElement(indent1, stream, "NAME", name);  
					writeElement(indent1, stream, "CODE", code);
					writeElement(indent1, stream, "COMMENT", comment);
					writeElement(indent1, stream, "CURRENCY", currency);
					writeElement(indent1, stream, "PRICE", price);
					writeElement(indent1, stream, "EXTRA", extra);							
					// code1C is not assigned in this constructor, so it stays empty unless a
					// caller sets it.
					writeElement(indent1, stream, "CODE1C",code1C );
               }		

}
			public class UserBindingAccountingXML : BindingAccountingXML
{			
			public bool      	kit;
			public bool      	assembly;			
			public bool      	group;
			public bool      	countMainElem;
			public bool      	onlyBasePoint;
			public string 		supplier = string.Empty;
			public string		blockName = string.Empty;						
			
			public PathItemListXML	ubpath;

				public UserBindingAccountingXML(UserBinding ub,String[] path) : base (ub.getCommonBinding()) {
			
					// Multiplies by 100 again, which undoes the division done in the base
					// constructor, so a user binding keeps its stored price value (123.45 back to
					// 12345).
					price *= 100;
					
					try {
 						supplier = ub.Producer.Name;
					}
   					catch(Exception ex) {
						baseDir.traceErrorMessage("UserBindingAccountingXML.supplier::",ex);
						supplier ="####";						
					}	

					
					assembly = ub.SolidObject;
		         	group = ub.GroupObject;
		         	// A binding counts as a kit only when it is neither a solid object nor a group
		         	// object.
		         	kit = !(assembly || group);
 				 	countMainElem = ub.AllowParentObject;
					onlyBasePoint = ub.OnlyBasePoint;
					
					// A missing block is written as "####" instead of failing.
					blockName = (ub.Block == null) ? "####" : ub.Block.Name;
					
					ubpath = new PathItemListXML(path);	
					ubpath.ElementName = "UBPATH";
				}
				
				public override void writeElement(string indent,  DataStream stream)
				{  
					writeBeginTag(indent, "USERBINDINGACCOUNTING", stream,true);
						writeBody(indent, stream);
					writeEndTag(indent, "USERBINDINGACCOUNTING", stream,true);
				}
				
				public override void writeBody(string indent,  DataStream stream)
				{     
					// The common fields are written first, so the user-binding fields follow them
					// in the same element, with the UBPATH list last.
					base.writeBody(indent,  stream);
					string indent1 = indent + INDENTSTR;

        		  	writeElement(indent1, stream, "SUPPLIER", supplier);
        		  	writeElement(indent1, stream, "KIT", kit);
        		  	writeElement(indent1, stream, "ASSEMBLY", assembly);
        		  	writeElement(indent1, stream, "GROUP", group);
        		  	writeElement(indent1, stream, "COUNTMAINELEM", countMainElem);
        		  	writeElement(indent1, stream, "ONLYBASEPOINT", onlyBasePoint);										
        		  	writeElement(indent1, stream, "BLOCKNAME", blockName);
				
					ubpath.writeElement(indent1, stream);
               }		

}
}
