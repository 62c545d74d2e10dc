using System;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace net.beltero.bsl.utils
{
	using System;
	using System.IO;
	using System.Net.Mail;
	using System.Reflection;
	using System.Text;

	public static class MailUtility
	{
		/// <summary>
		/// Saves a mail message to the specified path.
		/// </summary>
		/// <param name="message">The Mail Messages to be saved.</param>
		/// <param name="filename">The location to save to.</param>
		/// <param name="addUnsentHeader">['X-Unsent: 1' http://msdn.microsoft.com/en-us/library/cc185562%28v=EXCHG.80%29.aspx ]</param>
		public static void Save(this MailMessage message, string filename, bool addUnsentHeader = true)
		{
			using (var filestream = File.Open(filename, FileMode.Create))
			{
				if (addUnsentHeader)
				{
					var binaryWriter = new BinaryWriter(filestream);
					binaryWriter.Write(Encoding.UTF8.GetBytes("X-Unsent: 1" + Environment.NewLine));
				}

				var assembly = typeof(SmtpClient).Assembly;
				var mailWriterType = assembly.GetType("System.Net.Mail.MailWriter");

				// Get reflection info for MailWriter contructor
				var mailWriterContructor = mailWriterType.GetConstructor(
					BindingFlags.Instance | BindingFlags.NonPublic, null,
					new[] { typeof(Stream) }, null);

				// Construct MailWriter object with our FileStream
				var mailWriter = mailWriterContructor != null
					? mailWriterContructor.Invoke(new object[] { filestream })
					: mailWriterType.GetConstructor(
						BindingFlags.Instance | BindingFlags.NonPublic, null,
						new[] { typeof(Stream), typeof(bool) }, null)
						.Invoke(new object[] { filestream, true });

				// Get reflection info for Send() method on MailMessage
				var sendMethod = typeof(MailMessage).GetMethod("Send",
					BindingFlags.Instance | BindingFlags.NonPublic);


				// Call method passing in MailWriter
				sendMethod.Invoke(message,
					BindingFlags.Instance | BindingFlags.NonPublic,
					null,
					new[] { mailWriter, true, true },
					null);


				// Finally get reflection info for Close() method on our MailWriter
				var closeMethod = mailWriter.GetType().GetMethod("Close",
					BindingFlags.Instance | BindingFlags.NonPublic);

				// Call close method
				closeMethod.Invoke(mailWriter, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { }, null);
			}
		}
	}
}
