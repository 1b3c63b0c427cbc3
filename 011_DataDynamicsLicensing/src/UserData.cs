using System;

namespace DataDynamics.Licensing
{
	/// <summary>
	/// Provides the information about the user and his license serial.
	/// </summary>
	public sealed class UserData
	{
	    string _name;
	    string _email;
	    string _serial;
	    string _admixture;

		/// <summary>
		/// Provides interface to deal with the user info. Construct using the component parts.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="email">Email</param>
		/// <param name="serial">Serial</param>
		/// <param name="admixture">Admixture</param>
		public UserData(string name, string email, string serial, string admixture)
		{
			//If nulls -> exception
			if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
			if (string.IsNullOrEmpty(email)) throw new ArgumentNullException("email");
			if (string.IsNullOrEmpty(serial)) throw new ArgumentNullException("serial");
			// Admixture may be empty but not null. The other three parts must be non-empty.
			if (admixture == null) throw new ArgumentNullException("admixture");


			// ';' is the Pack/Unpack separator. Letting it into any part would shift the fields
			// when the data is unpacked.
			char sep = ';';
			string msg = "Argument contains invalid characters";

			//If contains not valid characters -> exception.
			if (name.IndexOf(sep) != -1) throw new ArgumentException(msg, "name");
			if (email.IndexOf(sep) != -1) throw new ArgumentException(msg, "email");
			if (serial.IndexOf(sep) != -1) throw new ArgumentException(msg, "serial");
			if (admixture.IndexOf(sep) != -1) throw new ArgumentException(msg, "admixture");

			//Construct
			_name = name;
			_email = email;
			_serial = serial;
			_admixture = admixture;
		}

		/// <summary>
		/// Provides interface to deal with the user info. Construct using packed data.
		/// </summary>
		/// <param name="PackedData">Packed Data</param>
		/// <remarks>Format : Name;Email;Serial;Admixture</remarks>
		public UserData(string PackedData)
		{
			// This constructor skips the empty-value and ';' checks done by the four-part
			// constructor.
			Unpack(PackedData);
		}

		/// <summary>
		/// Gets the user's name.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}
		
		/// <summary>
		/// Gets the user's email.
		/// </summary>
		public string Email
		{
			get { return _email; }
		}
		
		/// <summary>
		/// Gets the user's license serial.
		/// </summary>
		public string Serial
		{
			get { return _serial; }
		}

		/// <summary>
		/// Gets the admixture.
		/// </summary>
		public string Admixture
		{
			get
			{
				// Never returns null, which keeps Pack, Equals and GetHashCode free of null checks
				// on this part.
				return _admixture ?? "";
			}
		}

		/// <summary>
		/// Unpacks provided packed data into the actual ones
		/// </summary>
		/// <param name="packed">Data in String.Join(";", Name, Email, Serial, Admixture) format</param>
		private void Unpack(string packed)
		{
			if (packed == null) throw new ArgumentNullException("packed");

			var values = packed.Split(new[] {';'});

			// Fewer than four fields throws, e.g. an empty string splits into one field.
			if (values==null || values.Length<4)
                throw new ArgumentException("Packed data is not completely constructed","packed");

			_name = values[0];
			_email = values[1];
			_serial = values[2];
			_admixture = values[3];
		}

		/// <summary>
		/// Pack data into one single string to pass into other application sides
		/// </summary>
		/// <returns>String.Join(";", Name, Email, Serial, Admixture)</returns>
		public string Pack()
		{
			return string.Join(";", Name, Email, Serial, Admixture);
		}

		/// <summary>
		/// Gets string representation of the object.
		/// </summary>
		/// <returns>string representation.</returns>
		public override string ToString()
		{
			return string.Format("name:{0};e-mail:{1};serial:{2};machineId:{3}", Name, Email, Serial, Admixture);
		}

		/// <summary>
		/// Comparison is ordinal and case-sensitive on all four parts.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is UserData))
				return false;
			var userData = (UserData) obj;
			return Name.Equals(userData.Name) && Email.Equals(userData.Email) &&
			       Serial.Equals(userData.Serial) && Admixture.Equals(userData.Admixture);
		}

		public override int GetHashCode()
		{
			// This uses the same four parts as Equals, so equal objects hash alike. Swapped
			// values, such as name and email, collide.
			return Name.GetHashCode() ^ Email.GetHashCode() ^ Serial.GetHashCode() ^ Admixture.GetHashCode();
		}
	}
}
