/*
 * Saves and loads BarcodeJob rows in the __BAR_Job table through the host reached via
 * UISideFunctions, which must be set before any call. Add replaces a job by deleting any row with
 * the same ID before inserting, then hands the field assignments to BarCodeAssignmentManager. Get
 * and GetAll both feed the host's reader into ReadData, which rebuilds jobs and optionally their
 * assignments.
 */
using System;
using System.Collections.Generic;
using SOLRIFEN.Shared;
using System.Data;

namespace SOLRIFEN.Barcode
{
    public class BarcodeJobManager : IDMSUIFunctions
    {
        private readonly string BaseTable = "__BAR_Job";

        private DMSUIFunctionalities _uisidefunctions;
        public DMSUIFunctionalities UISideFunctions
        {
            get { return _uisidefunctions; }
            set { _uisidefunctions = value; }
        }

        public BarcodeJobManager() 
        {                                           
        }

        public void Add(BarcodeJob job)
        {
            // The host fills the table's columns from its schema, so the new row below can be
            // indexed by column name.
            DataTable dt = new DataTable(BaseTable);
            dt.Locale =  System.Globalization.CultureInfo.InvariantCulture;
            UISideFunctions.CurrentHost.GetSchema(ref dt);

            object obj = job;

            DataRow row = dt.NewRow();

            row["ID"] = job.ID;
            row["Title"] = job.Title;
            // Enums are stored by name so ReadData can restore them with Enum.Parse.
            row["BatchMode"] = job.Mode.ToString();
            row["BatchSource"] = job.Source.ToString();
            row["SourcePathOrID"] = job.SourcePathOrID;
            row["CabinetID"] = job.CabinetID;
            row["TemplateImage"] = Convert.ToBase64String(Serializer.Serialize<System.Drawing.Image>(job.TemplateImage));
            // The save time is stamped here; the job's own LastModified value is not written.
            row["LastModified"] = DateTime.Now;

            dt.Rows.Add(row);            
            // Deleting by ID first turns Add into insert-or-replace: saving a job that was loaded
            // earlier overwrites its old row instead of adding a second one with the same ID.
            Delete(job.ID);

            UISideFunctions.CurrentHost.AddRecord(ref dt);

            BarCodeAssignmentManager bcam = new BarCodeAssignmentManager();
            // The assignment manager gets the same host connection through the IDMSUIFunctions
            // interface before it saves the list.
            IDMSUIFunctions reciever = bcam;
            reciever.UISideFunctions = UISideFunctions;
            bcam.Add(job.FieldAssignments);
        }

        public void Delete(Guid id)
        {
            System.Collections.ObjectModel.Collection<SearchParameter> searchparams;

            searchparams = new System.Collections.ObjectModel.Collection<SearchParameter>();
            searchparams.Add(new SearchParameter(new System.Data.DataColumn("ID"), id, ComparismType.Equal));

            UISideFunctions.CurrentHost.DeleteRecord(BaseTable, searchparams);
        }

        public BarcodeJob Get(string title, bool loadassignments)
        {
            IDataReader reader = null;
            System.Collections.ObjectModel.Collection<SearchParameter> parameters =
                 new System.Collections.ObjectModel.Collection<SearchParameter>();

            parameters.Add(new SearchParameter(new System.Data.DataColumn("Title"), title, ComparismType.Equal));
            UISideFunctions.CurrentHost.GetRecords(ref reader, BaseTable, parameters);

            // Titles are matched exactly; when several rows share a title the first one read wins,
            // and no match gives null.
            List<BarcodeJob> lst = ReadData(reader, loadassignments);
            if(lst.Count > 0)
                return lst[0];

            return null;
        }

        public List<BarcodeJob> GetAll(bool loadassignments)
        {
            IDataReader reader = null;
            UISideFunctions.CurrentHost.GetRecords(ref reader, BaseTable);

            return ReadData(reader, loadassignments);
        }

        private List<BarcodeJob> ReadData(IDataReader _reader, bool loadassignments)
        {
            BarCodeAssignmentManager bcam = new BarCodeAssignmentManager();
            IDMSUIFunctions reciever = bcam;
            reciever.UISideFunctions = UISideFunctions;

            List<BarcodeJob> all = new List<BarcodeJob>();
            BarcodeJob job;

            // A null reader yields an empty list.
            if (_reader != null)
            {
                while (_reader.Read())
                {
                    // Each row becomes a job through the full constructor, so the stored ID is
                    // kept; a missing LastModified becomes the current time, and a stored mode or
                    // source name that is not an enum member makes Enum.Parse throw.
                    job = new BarcodeJob(
                        new Guid(_reader["ID"].ToString()),
                        Convert.ToString(_reader["Title"]),
                        (BarcodeJob.BatchMode)Enum.Parse(typeof(BarcodeJob.BatchMode), Convert.ToString(_reader["BatchMode"])),
                        (BarcodeJob.BatchSource)Enum.Parse(typeof(BarcodeJob.BatchSource), Convert.ToString(_reader["BatchSource"])),
                        Convert.ToInt32(_reader["CabinetId"]),
                        Serializer.Deserialize<System.Drawing.Image>(Convert.FromBase64String(_reader["TemplateImage"].ToString())),
                        Convert.ToDateTime(_reader["LastModified"] == DBNull.Value ? DateTime.Now : _reader["LastModified"])
                    );
                    job.SourcePathOrID = Convert.ToString(_reader["SourcePathOrID"]);
                    
                    if(loadassignments)
                        job.FieldAssignments = bcam.Get(job.ID);

                    all.Add(job);
                }
                _reader.Close();
            }
            return all;
        }
    }
}
