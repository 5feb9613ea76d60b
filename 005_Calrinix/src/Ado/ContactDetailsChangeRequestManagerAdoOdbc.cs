/*
 * Stores and reads contact-detail change requests in the employeeContactDetailsChangeRequest table
 * over ODBC, using the command, connection and ID helpers inherited from AdoOdbc. save builds an
 * INSERT whose positional parameters come from the request's EmployeeContactDetails. The list read
 * and the single-row read share the reader-to-object mapData. Readers are opened with
 * CloseConnection, so closing the reader also releases the connection. Read failures are written
 * to Trace and give an empty list or null, whereas save rethrows after closing the connection.
 */
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;

namespace Calrinix.Ado
{
	public class ContactDetailsChangeRequestManagerAdoOdbc : AdoOdbc, IContactDetailsChangeRequestManagerAdo, IChangeRequestManagerAdo
	{
		#region SQL Constants

		/// <summary>
		/// ODBC binds ? markers by position, not by parameter name, so parameters must be added in
		/// exactly this column order: fifteen markers, id first.
		/// </summary>
		private readonly string INSERT_CONTACT_DETAILS_CHANGE_REQUEST_SQL = "INSERT INTO [employeeContactDetailsChangeRequest] " +
			"(id, elasid, requestType, contactid, contacttypeid, address1, address2, address3, address4, postcode, telephone, mobilephone, email, " +
			"effectivedate, active) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		private readonly string SELECT_CONTACT_DETAILS_CHANGE_REQUEST_LIST_SQL = "SELECT * FROM [employeeContactDetailsChangeRequest]";

		private readonly string SELECT_CONTACT_DETAILS_CHANGE_REQUEST_SQL = "SELECT * FROM [employeeContactDetailsChangeRequest] WHERE id=?";

		#endregion SQL Constants

		#region  Constants

		private const string TABLE_NAME = "[employeeContactDetailsChangeRequest]";
		#endregion Constants

		#region IContactDetailsChangeRequestManagerAdoOdbc Members

		/// <summary>
		/// Takes the table's current maximum id plus one as the new id, so a maximum of 41 gives
		/// 42, and sets it on the request before inserting. Returns false without inserting when
		/// the request or its contact details are null, though the maximum is still queried. Any
		/// failure is traced, the connection closed, and the exception rethrown.
		/// </summary>
		public bool save(ref ContactDetailsChangeRequestData request)
		{
			bool success = false;
			OdbcCommand cmd = null;
			Exception ex = null;

			try
			{
				long id = getMaxID(TABLE_NAME) + 1;
				cmd = getCommand();

				if (request != null && request.EmployeeContactDetails != null)
				{
					cmd.CommandText = INSERT_CONTACT_DETAILS_CHANGE_REQUEST_SQL;

					request.setID(id);
					// The id is added first because it is the first ? in the INSERT; mapData then
					// adds the other fourteen in order.
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, request);

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				// cmd is still null if getMaxID or getCommand threw, so there is no connection to
				// close.
				if (cmd != null)
					cmd.Connection.Close();
			}

			if (ex != null)
			{
				throw ex;
			}

			return success;
		}

		/// <summary>
		/// Adds one parameter for each INSERT column after id, in the statement's order; moving any
		/// of these lines would shift values into other columns.
		/// </summary>
		private void mapData(ref OdbcCommand cmd, ContactDetailsChangeRequestData request)
		{
			cmd.Parameters.Add("elasid", OdbcType.Int).Value = request.EmployeeContactDetails.getCalrinixID();
			// The enum is stored as its numeric value; mapData(reader) casts it back and reads
			// NULL as 0.
			cmd.Parameters.Add("requestType", OdbcType.Int).Value = (long)request.Type;
			cmd.Parameters.Add("contactID", OdbcType.Int).Value = request.EmployeeContactDetails.getID();
			cmd.Parameters.Add("contactTypeID", OdbcType.Int).Value = request.EmployeeContactDetails.getContactTypeID();
			cmd.Parameters.Add("address1", OdbcType.VarChar).Value = request.EmployeeContactDetails.getAddress1();
			cmd.Parameters.Add("address2", OdbcType.VarChar).Value = request.EmployeeContactDetails.getAddress2();
			cmd.Parameters.Add("address3", OdbcType.VarChar).Value = request.EmployeeContactDetails.getAddress3();
			cmd.Parameters.Add("address4", OdbcType.VarChar).Value = request.EmployeeContactDetails.getAddress4();
			cmd.Parameters.Add("postcode", OdbcType.VarChar).Value = request.EmployeeContactDetails.getPostcode();
			cmd.Parameters.Add("telephone", OdbcType.VarChar).Value = request.EmployeeContactDetails.getTelephone();
			cmd.Parameters.Add("mobilePhone", OdbcType.VarChar).Value = request.EmployeeContactDetails.getMobilePhone();
			cmd.Parameters.Add("email", OdbcType.VarChar).Value = request.EmployeeContactDetails.getEmail();
			cmd.Parameters.Add("effectiveDate", OdbcType.DateTime).Value = request.Effective;
			cmd.Parameters.Add("active", OdbcType.Bit).Value = request.EmployeeContactDetails.getActive();
		}

		public System.Collections.Generic.List<ContactDetailsChangeRequestData> getContactDetailsChangeRequestList()
		{
            System.Collections.Generic.List<ContactDetailsChangeRequestData> list = new System.Collections.Generic.List<ContactDetailsChangeRequestData>();

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_CONTACT_DETAILS_CHANGE_REQUEST_LIST_SQL + " ORDER BY [id]";

				// getList traps its own read errors, so this catch only sees failures in
				// getCommand; the caller gets an empty or partial list either way.
				list = getList(cmd);
				
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return list;
		}
		private System.Collections.Generic.List<ContactDetailsChangeRequestData> getList(OdbcCommand cmd)
		{
			System.Collections.Generic.List<ContactDetailsChangeRequestData> list = new System.Collections.Generic.List<ContactDetailsChangeRequestData>();
			OdbcDataReader reader = null;
			
			try
			{
				// CloseConnection makes the reader.Close call in finally also close the command's
				// connection.
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch (Exception e)
			{
				// If a read fails partway through, the rows already mapped are kept, so the
				// returned list can be shorter than the table.
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			return list;
		}
		/// <summary>
		/// Builds one request from the current row, finding columns by name except the id, which is
		/// read from column 0. NULL integers become 0, NULL strings "", a NULL active flag false,
		/// and a NULL effective date leaves Effective at its default. A conversion error is traced
		/// and the partly filled object is still returned; a missing column makes GetOrdinal throw
		/// before the try, and getList catches that.
		/// </summary>
		protected ContactDetailsChangeRequestData mapData(OdbcDataReader reader)
		{
			ContactDetailsChangeRequestData data = new ContactDetailsChangeRequestData();
			data.EmployeeContactDetails = new EmployeeContactDetailsData();

			int CALRINIX_ID_ORD = reader.GetOrdinal("elasid");
			int REQUEST_TYPE_ORD = reader.GetOrdinal("requestType");
			int CONTACT_ID_ORD = reader.GetOrdinal("contactId");
			int CONTACT_TYPE_ID_ORD = reader.GetOrdinal("contactTypeId");
			int ADDRESS1_ORD = reader.GetOrdinal("address1");
			int ADDRESS2_ORD = reader.GetOrdinal("address2");
			int ADDRESS3_ORD = reader.GetOrdinal("address3");
			int ADDRESS4_ORD = reader.GetOrdinal("address4");
			int POSTCODE_ORD = reader.GetOrdinal("postcode");
			int TELEPHONE_ORD = reader.GetOrdinal("telephone");
			int MOBILE_PHONE_ORD = reader.GetOrdinal("mobilePhone");
			int EMAIL_ORD = reader.GetOrdinal("email");
			int EFFECTIVE_DATE_ORD = reader.GetOrdinal("effectiveDate");
			int IS_ACTIVE_ORD = reader.GetOrdinal("active");

			try
			{
				data.setID(reader.GetInt64(0));
				data.Type = (Calrinix.Data.Enums.ChangeRequestType)(reader.IsDBNull(REQUEST_TYPE_ORD) ? 0 : reader.GetInt32(REQUEST_TYPE_ORD));
				data.EmployeeContactDetails.setCalrinixID(reader.IsDBNull(CALRINIX_ID_ORD) ? 0 : reader.GetInt32(CALRINIX_ID_ORD));
				data.EmployeeContactDetails.setID(reader.IsDBNull(CONTACT_ID_ORD) ? 0 : reader.GetInt32(CONTACT_ID_ORD));
				data.EmployeeContactDetails.setContactTypeID(reader.IsDBNull(CONTACT_TYPE_ID_ORD) ? 0 : reader.GetInt32(CONTACT_TYPE_ID_ORD));
				data.EmployeeContactDetails.setAddress1(reader.IsDBNull(ADDRESS1_ORD) ? "" : reader.GetString(ADDRESS1_ORD));
				data.EmployeeContactDetails.setAddress2(reader.IsDBNull(ADDRESS2_ORD) ? "" : reader.GetString(ADDRESS2_ORD));
				data.EmployeeContactDetails.setAddress3(reader.IsDBNull(ADDRESS3_ORD) ? "" : reader.GetString(ADDRESS3_ORD));
				data.EmployeeContactDetails.setAddress4(reader.IsDBNull(ADDRESS4_ORD) ? "" : reader.GetString(ADDRESS4_ORD));
				data.EmployeeContactDetails.setPostcode(reader.IsDBNull(POSTCODE_ORD) ? "" : reader.GetString(POSTCODE_ORD));
				data.EmployeeContactDetails.setTelephone(reader.IsDBNull(TELEPHONE_ORD) ? "" : reader.GetString(TELEPHONE_ORD));
				data.EmployeeContactDetails.setMobilePhone(reader.IsDBNull(MOBILE_PHONE_ORD) ? "" : reader.GetString(MOBILE_PHONE_ORD));
				data.EmployeeContactDetails.setEmail(reader.IsDBNull(EMAIL_ORD) ? "" : reader.GetString(EMAIL_ORD));
				if (!reader.IsDBNull(EFFECTIVE_DATE_ORD)) data.Effective = reader.GetDateTime(EFFECTIVE_DATE_ORD);
				data.EmployeeContactDetails.setActive(reader.IsDBNull(IS_ACTIVE_ORD) ? false : reader.GetBoolean(IS_ACTIVE_ORD));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return data;
		}

		/// <summary>
		/// Passes the id and a one-parameter DELETE to the inherited delete helper.
		/// </summary>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [employeeContactDetailsChangeRequest] WHERE [id] = ?");
		}

		#endregion IContactDetailsChangeRequestManagerAdoOdbc Members

		/// <summary>
		/// Returns null when no row has that id or when the query fails; a failure is only traced.
		/// </summary>
		public ContactDetailsChangeRequestData getContactDetailsChangeRequest(long id)
		{
			ContactDetailsChangeRequestData data = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_CONTACT_DETAILS_CHANGE_REQUEST_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				if (reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			return data;
		}
	}
}
