/*
 * Adds write-only user name, password and impersonation settings, plus an integrated security
 * flag, to a connection.
 */
namespace DataDynamics.Reports.Extensibility.Data
{
	public interface IDbConnectionExtension : IDbConnection
	{
		string Impersonate { set; }

		bool IntegratedSecurity { get; set; }

		string UserName { set; }

		string Password { set; }
	}
}
