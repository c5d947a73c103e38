/*
 * Builds SQL expression text that wraps column names for select lists. When Program.EnCode is set,
 * GFF wraps a column in an Encode call keyed by PS and appends an 'a'. GFS undoes this by dropping
 * the last character before calling Decode. When the flag is off, both methods only put the column
 * in parentheses. The field-list methods split comma-separated column names, pass each one through
 * GFS, and join the pieces with ", ". For address lists they wrap the joined pieces in one
 * Concat_ws expression.
 */
using System;

namespace CYLAVIK
{
    
    /// <summary>
    /// Holds no state; every method reads the static Program.EnCode flag at call time, so changing
    /// the flag only changes expressions built afterwards.
    /// </summary>
    internal class ClsSecurity
    {
        /// <summary>
        /// Returns the key literal that goes, in single quotes, into every Encode and Decode call
        /// below; GFS can only read what GFF wrote when both use this same value.
        /// </summary>
        public static string PS()
        {
            return "ENCODE_KEY_PLACEHOLDER";
        }
        /// <summary>
        /// The alias follows the closing parenthesis with no "as" or space, relying on SQL
        /// accepting an alias directly after ")". With K for the PS() value, "c.cName" becomes
        /// concat(Encode(c.cName,'K'),'a')cName.
        /// </summary>
        public static string GFF(string cField)
        {
            if (CYLAVIK.Forms.Program.EnCode)
            {
                // A dot at index 0, or no dot at all, counts as unqualified, so the whole field
                // text becomes the alias.
                if (cField.IndexOf(".") > 0)
                {
                    return "concat(Encode(" + cField + ",'" + PS() + "'),'a')" + cField.Substring(cField.IndexOf(".") + 1);
                }
                else
                {
                    return "concat(Encode(" + cField + ",'" + PS() + "'),'a')" + cField;
                }
            }
            else
            {
                if (cField.IndexOf(".") > 0) return "(" + cField + ")" + cField.Substring(cField.IndexOf(".") + 1);
                else return "(" + cField + ")" + cField;
            }
        }

        /// <summary>
        /// Same wrapping as the one-argument form, but the caller picks the alias; an empty
        /// rFieldName leaves the expression unaliased so it can be nested inside another function.
        /// </summary>
        public static string GFF(string cField, string rFieldName)
        {
            if (CYLAVIK.Forms.Program.EnCode)
            {
                if (rFieldName == "")
                {
                    return "concat(Encode(" + cField + ",'" + PS() + "'),'a')";
                }
                else
                {
                    return "concat(Encode(" + cField + ",'" + PS() + "'),'a')" + rFieldName;
                }
            }
            else
            {
                if (rFieldName == "") return "(" + cField + ")";
                else return "(" + cField + ")" + rFieldName;
            }
        }
        /// <summary>
        /// Inverse of GFF: left(x,length(x)-1) strips the one 'a' suffix GFF appended before Decode
        /// runs. With EnCode on, "cCity" gives Decode(left(cCity,length(cCity)-1),'K')cCity.
        /// </summary>
        public static string GFS(string cField)
        {
            if (CYLAVIK.Forms.Program.EnCode)
            {
                if (cField.IndexOf(".") > 0)
                {
                    return "Decode(left(" + cField + ",length(" + cField + ")-1),'" + PS() + "')" + cField.Substring(cField.IndexOf(".") + 1);
                }
                else
                {
                    return "Decode(left(" + cField + ",length(" + cField + ")-1),'" + PS() + "')" + cField;
                }
            }
            else
            {
                if (cField.IndexOf(".") > 0) return "(" + cField + ")" + cField.Substring(cField.IndexOf(".") + 1);
                else return "(" + cField + ")" + cField;
            }
        }
        /// <summary>
        /// The field-list builders call this form with "" so they can attach their own alias or
        /// none at all.
        /// </summary>
        public static string GFS(string cField, string rFieldName)
        {
            if (CYLAVIK.Forms.Program.EnCode)
            {
                if (rFieldName == "")
                {
                    return "Decode(left(" + cField + ",length(" + cField + ")-1),'" + PS() + "')";
                }
                else
                {
                    return "Decode(left(" + cField + ",length(" + cField + ")-1),'" + PS() + "')" + rFieldName;
                }
            }
            else
            {
                if (rFieldName == "") return "(" + cField + ")";
                else return "(" + cField + ")" + rFieldName;
            }
        }

        /// <summary>
        /// Picks a fixed column list by fType. fAll and fBasic return a flat select list in which
        /// each decoded column is aliased to its own name. Any other type returns a single
        /// Concat_ws(', ', ...) expression, aliased Address for fAdd1 and RegAddress otherwise.
        /// </summary>
        public static string GFSFields(fReturnFields fType)
        {
            string cFields = "";

            if (fType == fReturnFields.fAll)
                cFields = "nDisplayCodeNo,cClientName,cDateReg,cStatus,cTINNO,cPANNO,cCircle,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState,cMobNo,cSTD,cPhone,cFax,cEmail,cBldNoR,cBldNameR,cStreetR,cAreaR,cCityR,cPINR,cDistrictR,cStateR,cMobNoR,cSTDR,cPhoneR,cFaxR,cEmailR,cTDNNO,cPostOffice,cTehsil,nAppliedOfc,nLocation,cBldNoHO,cBldNameHO,cStreetHO,cAreaHO,cCityHO,cPINHO,cDistrictHO,cStateHO,cSTDHO,cPhoneHO,cFaxHO,cEmailHO,cCstHO";
            else
                if (fType == fReturnFields.fBasic)
                cFields = "nDisplayCodeNo,cClientName,cDateReg,cStatus,cTINNO,cPANNO,cCircle,cMobNo,cSTD,cPhone,cFax,cEmail,cMobNoR,cSTDR,cPhoneR,cFaxR,cEmailR,cTDNNO,cPostOffice,cTehsil,nAppliedOfc,nLocation,cBldNoHO,cBldNameHO,cStreetHO,cAreaHO,cCityHO,cPINHO,cDistrictHO,cStateHO,cSTDHO,cPhoneHO,cFaxHO,cEmailHO,cCstHO";
            else
                if (fType == fReturnFields.fAdd1)
                cFields = "cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState,cPostOffice,cTehsil,nAppliedOfc,nLocation,nAppliedOfc,nLocation,cBldNoHO,cBldNameHO,cStreetHO,cAreaHO,cCityHO,cPINHO,cDistrictHO,cStateHO,cSTDHO,cPhoneHO,cFaxHO,cEmailHO,cCstHO";
            else
                cFields = "cBldNoR,cBldNameR,cStreetR,cAreaR,cCityR,cPINR,cDistrictR,cStateR,nAppliedOfc,nLocation,cBldNoHO,cBldNameHO,cStreetHO,cAreaHO,cCityHO,cPINHO,cDistrictHO,cStateHO,cSTDHO,cPhoneHO,cFaxHO,cEmailHO,cCstHO";

            string cSelect = "";
            // Spaces are removed from each name before wrapping, and ", " goes only between
            // pieces, so the list has no leading separator. For the names "cBldNo,cStreet" under
            // fAdd1 the result is Concat_ws(', ',<decoded cBldNo>, <decoded cStreet>)Address.
            foreach (string cField in cFields.Split(','))
            {
                if (cSelect != "") cSelect += ", ";
                // Address parts get no alias of their own because the single alias is placed on
                // the outer Concat_ws.
                if (fType == fReturnFields.fAdd1 || fType == fReturnFields.fAdd2)
                    cSelect += GFS(cField.Replace(" ", ""), "");
                else
                    cSelect += GFS(cField.Replace(" ", ""), "") + cField.Replace(" ", "");
            }
            if (fType == fReturnFields.fAll)
                return cSelect;
            else
                if (fType == fReturnFields.fBasic)
                return cSelect;
            else
                if (fType == fReturnFields.fAdd1)
                return "Concat_ws(', '," + cSelect + ")Address";
            else
                return "Concat_ws(', '," + cSelect + ")RegAddress";
        }
        /// <summary>
        /// For fAll and fBasic the names here include "as" aliases. In "cTINNO as txtTIN" the
        /// column cTINNO is wrapped and then aliased as txtTIN.
        /// </summary>
        public static string GFSFieldsXML(fReturnFields fType)
        {
            // Follows the same branching as GFSFields, with shorter lists; fAll and fBasic share
            // an identical list, so both return the same text.
            string cFields = "";

            if (fType == fReturnFields.fAll)
                cFields = "cTINNO as txtTIN,cPANNO as txtPANNo,cMobNo as txt8Mobile,cEmail as txt9Email,nAppliedOfc as ddlOffice,nLocation as ddlLocations";
            else
                if (fType == fReturnFields.fBasic)
                cFields = "cTINNO as txtTIN,cPANNO as txtPANNo,cMobNo as txt8Mobile,cEmail as txt9Email,nAppliedOfc as ddlOffice,nLocation as ddlLocations";
            else
                if (fType == fReturnFields.fAdd1)
                cFields = "cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState,cPostOffice,cTehsil,nAppliedOfc,nLocation";
            else
                cFields = "cBldNoR,cBldNameR,cStreetR,cAreaR,cCityR,cPINR,cDistrictR,cStateR";

            string cSelect = "";
            foreach (string cField in cFields.Split(','))
            {
                if (cSelect != "") cSelect += ", ";
                // For aliased entries the column is the text before the first space and the alias
                // is the text after the last space. So "cMobNo as txt8Mobile" yields
                // Decode(left(cMobNo,length(cMobNo)-1),'K')txt8Mobile.
                if (fType == fReturnFields.fAdd1 || fType == fReturnFields.fAdd2)
                    cSelect += GFS(cField.Replace(" ", ""), "");
                else
                    cSelect += GFS(cField.Split(' ')[0], "") + cField.Substring(cField.LastIndexOf(' ') + 1);
            }
            if (fType == fReturnFields.fAll)
                return cSelect;
            else
                if (fType == fReturnFields.fBasic)
                return cSelect;
            else
                if (fType == fReturnFields.fAdd1)
                return "Concat_ws(', '," + cSelect + ")Address";
            else
                return "Concat_ws(', '," + cSelect + ")RegAddress";
        }

        /// <summary>
        /// Wraps any comma-separated list using the one-argument GFS, so each column is aliased by
        /// its own name or, for "t.col", by the part after the dot. For example, "a.cCity, cPIN"
        /// gives two decoded expressions aliased cCity and cPIN.
        /// </summary>
        public static string GFSFields(string FieldList)
        {
            string cSelect = "";
            foreach (string cField in FieldList.Split(','))
            {
                if (cSelect != "") cSelect += ", ";
                cSelect += GFS(cField.Replace(" ", ""));
            }
            return cSelect;
        }
    }
}
