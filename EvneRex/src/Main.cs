/*
 * Reads and writes person records in the employee_Details table through OleDb, using the ASconn
 * connection and the ASConnect and ASDisConnect helpers inherited from DBA. Each public method
 * opens the connection, builds its command or adapter in the shared fields, runs it, and closes
 * the connection in a finally block, so the methods can be called in any order without set-up.
 * Rows are keyed by Person_Id. Insert and update also carry ten fingerprint image byte arrays and
 * a photo alongside the text fields. Every call overwrites the shared command, adapter and table
 * fields, so one instance should not serve two callers at once.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

namespace EvneRex
{
    /// <summary>
    /// Every query below relies on the ASconn connection and the open and close helpers inherited
    /// from DBA.
    /// </summary>
    class Main:DBA
    {

        /// <summary>
        /// The command, adapter and table are reassigned by each method rather than kept per call.
        /// </summary>
        OleDbCommand AScmd;
        OleDbDataAdapter da;
        /// <summary>
        /// Each query method assigns a new DataTable before filling it, so a table returned by an
        /// earlier call is not cleared by a later one.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Grid view function
        /// </summary>
        /// <returns></returns>
       
        public DataTable SelectDatainGV()
        {
            try
            {
                dt = new DataTable();
                ASConnect();
                // Id and Name are aliases meant for display, while Branch, Department and Location
                // keep their column names; rows come back sorted by Person_Id.
                string sqlquery = @"SELECT Person_Id As Id,Person_Name as Name,Branch ,Department,Location FROM  employee_Details order by Person_Id  ";
                da = new OleDbDataAdapter(sqlquery, ASconn);
                // Fill loads all rows into memory before the finally block closes the connection,
                // so the returned table needs no open connection.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the connection is not left open after an
                // error.
                ASDisConnect();
            }
            return dt;
        }

        /// <summary>
        /// Returns how many rows match the given Person_Id, so 0 means not found and anything above
        /// 0 means found. There is no catch block, so a database error reaches the caller after the
        /// finally block closes the connection.
        /// </summary>
        public int IsPerson_Exists(String PersonId)
        {
            try
            {
                ASConnect();
                string sqlQuery = @"SELECT count(*) FROM  employee_Details where Person_Id = PersonId ";
                AScmd = new OleDbCommand(sqlQuery, ASconn);
                // OleDb binds parameters by the order they are added, not by their names, so the
                // name given here is not what ties the value to the query.
                OleDbParameter personId = new OleDbParameter("PersonId", PersonId);
                AScmd.Parameters.Add(personId);
                // ExecuteScalar returns the first column of the first row, which is the count, and
                // Convert.ToInt32 turns it into an int.
                return Convert.ToInt32(AScmd.ExecuteScalar());
            }
            finally
            {
                ASDisConnect();
            }

        }

        /// <summary>
        /// Insert and save person details to db
        /// </summary>
        public void Insert_Person_Details(string person_Id, string person_Name, string department, string location_Id, string branch, DateTime DOB, string FatherName, string MotherName, string Address, Byte[] img1, Byte[] img2, Byte[] img3, Byte[] img4, Byte[] img5, Byte[] img6, Byte[] img7, Byte[] img8, Byte[] img9, Byte[] img10, Byte[] photo)
        {
            try
            {
                ASConnect();
                // The twenty columns and twenty placeholders are listed in the same order. The
                // parameters below are added in that order too, because OleDb binds by position:
                // reordering one list without the others would store values in the wrong columns.
                AScmd = new OleDbCommand("INSERT INTO [employee_Details] (Person_Id,Person_Name,Department,Location,Branch,DOB,Father_Name,Mother_Name,Address,finger_Image1,finger_Image2,finger_Image3,finger_Image4,finger_Image5,finger_Image6,finger_Image7,finger_Image8,finger_Image9,finger_Image10,Photo) VALUES(@person_Id,@person_Name,@department,@location,@branch,@DOB,@father_Name,@mother_Name,@address,@finger_Img1,@finger_Img2,@finger_Img3,@finger_Img4,@finger_Img5,@finger_Img6,@finger_Img7,@finger_Img8,@finger_Img9,@finger_Img10,@photo)", ASconn);

                OleDbParameter person_id = new OleDbParameter("@person_Id", person_Id);
                OleDbParameter personName = new OleDbParameter("@person_Name", person_Name);
                OleDbParameter dept = new OleDbParameter("@department", department);
                OleDbParameter location = new OleDbParameter("@location", location_Id);
                OleDbParameter _branch = new OleDbParameter("@branch", branch);
                // DOB is bound as a DateTime, so the provider receives a date value rather than
                // formatted text.
                OleDbParameter dob = new OleDbParameter("@DOB", DOB);
                OleDbParameter fatherName = new OleDbParameter("@father_Name", FatherName);
                OleDbParameter motherName = new OleDbParameter("@mother_Name", MotherName);
                OleDbParameter address = new OleDbParameter("@address", Address);


                AScmd.Parameters.Add(person_id);
                AScmd.Parameters.Add(personName);
                AScmd.Parameters.Add(dept);
                AScmd.Parameters.Add(location);
                AScmd.Parameters.Add(_branch);
                AScmd.Parameters.Add(dob);
                AScmd.Parameters.Add(fatherName);
                AScmd.Parameters.Add(motherName);
                AScmd.Parameters.Add(address);
                // AddWithValue infers the parameter type from each byte array, so every image and
                // the photo are sent as binary values.
                AScmd.Parameters.AddWithValue("@finger_Img1", img1);
                AScmd.Parameters.AddWithValue("@finger_Img2", img2);
                AScmd.Parameters.AddWithValue("@finger_Img3", img3);
                AScmd.Parameters.AddWithValue("@finger_Img4", img4);
                AScmd.Parameters.AddWithValue("@finger_Img5", img5);
                AScmd.Parameters.AddWithValue("@finger_Img6", img6);
                AScmd.Parameters.AddWithValue("@finger_Img7", img7);
                AScmd.Parameters.AddWithValue("@finger_Img8", img8);
                AScmd.Parameters.AddWithValue("@finger_Img9", img9);
                AScmd.Parameters.AddWithValue("@finger_Img10", img10);
                AScmd.Parameters.AddWithValue("@photo", photo);
                // The affected-row count is not checked; any failure from the database shows up
                // only as an exception.
                AScmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ASDisConnect();
            }
        }



        /// <summary>
        /// Select details fro Database
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public DataTable SelectEmp(string personId)
        {
            try
            {
                dt = new DataTable();
                ASConnect();
                // Selecting every column returns the fingerprint images and the photo together
                // with the text fields.
                string sqlquery = @"SELECT * FROM  employee_Details where Person_Id = PersonId ";
                AScmd = new OleDbCommand(sqlquery, ASconn);
                OleDbParameter _personId = new OleDbParameter("PersonId", personId);
                AScmd.Parameters.Add(_personId);
                // Building the adapter from the command carries the bound parameter into the fill.
                da = new OleDbDataAdapter(AScmd);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ASDisConnect();
            }
            // If no row matches, the caller gets an empty table rather than null.
            return dt;
        }


        /// <summary>
        /// Delete function  from Database
        /// </summary>
        /// <param name="Person_Id"></param>

        public void DeleteEmp(string Person_Id)
        {

            try
            {

                ASConnect();
                // Deletes every row whose Person_Id matches.
                string sqlquery = "Delete from employee_Details where Person_Id = personId";
                AScmd = new OleDbCommand(sqlquery, ASconn);
                OleDbParameter person_id = new OleDbParameter("personId", Person_Id);
                AScmd.Parameters.Add(person_id);
                // The row count is discarded, so deleting an id that is not present finishes
                // without any signal.
                AScmd.ExecuteNonQuery();


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ASDisConnect();
            }
        }
       

        public void Update_Person_Details(string person_Id, string person_Name, string department, string location, string branch, DateTime DOB, string FatherName, string MotherName, string Address, Byte[] img1, Byte[] img2, Byte[] img3, Byte[] img4, Byte[] img5, Byte[] img6, Byte[] img7, Byte[] img8, Byte[] img9, Byte[] img10, Byte[] photo)
        {

            try
            {
                ASConnect();

                // Every column, Person_Id included, is overwritten with the passed values. Callers
                // must therefore pass all fields and all eleven byte arrays, not just the ones
                // that changed.
                AScmd = new OleDbCommand("update employee_Details set Person_Id = @person_Id, Person_Name = @person_Name, Department = @department, Location = @location,Branch=@branch, DOB = @DOB, Father_Name = @father_Name, Mother_Name = @mother_Name, Address =@address,finger_Image1 =@finger_Img1,finger_Image2 = @finger_Img2,finger_Image3 =@finger_Img3,finger_Image4 = @finger_Img4,finger_Image5 =@finger_Img5,finger_Image6 = @finger_Img6,finger_Image7 =@finger_Img7,finger_Image8 = @finger_Img8,finger_Image9 =@finger_Img9,finger_Image10 = @finger_Img10, Photo = @photo  where Person_Id = @person_Id", ASconn);

                OleDbParameter person_id = new OleDbParameter("@person_Id", person_Id);
                OleDbParameter personName = new OleDbParameter("@person_Name", person_Name);
                OleDbParameter dept = new OleDbParameter("@department", department);
                OleDbParameter location1 = new OleDbParameter("@location", location);
                OleDbParameter _branch = new OleDbParameter("@branch", branch);
                OleDbParameter dob = new OleDbParameter("@DOB", DOB);
                OleDbParameter fatherName = new OleDbParameter("@father_Name", FatherName);
                OleDbParameter motherName = new OleDbParameter("@mother_Name", MotherName);
                OleDbParameter address = new OleDbParameter("@address", Address);


                // The parameters are added in the order they appear in the SET list, which OleDb's
                // positional binding depends on.
                AScmd.Parameters.Add(person_id);
                AScmd.Parameters.Add(personName);
                AScmd.Parameters.Add(dept);
                AScmd.Parameters.Add(location1);
                AScmd.Parameters.Add(_branch);
                AScmd.Parameters.Add(dob);
                AScmd.Parameters.Add(fatherName);
                AScmd.Parameters.Add(motherName);
                AScmd.Parameters.Add(address);
                AScmd.Parameters.AddWithValue("@finger_Img1", img1);
                AScmd.Parameters.AddWithValue("@finger_Img2", img2);
                AScmd.Parameters.AddWithValue("@finger_Img3", img3);
                AScmd.Parameters.AddWithValue("@finger_Img4", img4);
                AScmd.Parameters.AddWithValue("@finger_Img5", img5);
                AScmd.Parameters.AddWithValue("@finger_Img6", img6);
                AScmd.Parameters.AddWithValue("@finger_Img7", img7);
                AScmd.Parameters.AddWithValue("@finger_Img8", img8);
                AScmd.Parameters.AddWithValue("@finger_Img9", img9);
                AScmd.Parameters.AddWithValue("@finger_Img10", img10);
                AScmd.Parameters.AddWithValue("@photo", photo);
                AScmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ASDisConnect();
            }



        }



    }
}
