/*
 * Starts a throwaway OpenSSH server for each test on a free loopback port and sends one file to it
 * through FtpProxy.SendFtp with the Sftp flag set. The tests then check two things: the files
 * under the server's temp folder, and the FtpSent, FtpSentFile and FtpSentLog rows the send
 * writes. LocalSshd's constructor sets up in a fixed order: folder, host key, account password,
 * port, config file, then the sshd process. Dispose stops the process and deletes the folder. Each
 * test holds the server in a using block, so cleanup runs even when an assertion throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using BusinessObjects;
using DortaNix.Common.Comminucations;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Xunit;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>
	/// An OpenSSH server of the test's own on 127.0.0.1 (own config and host key in a temp folder), serving SFTP only,
	/// to user sftptest (made by .ci/run) with a password set afresh for each server; stopped on Dispose, or after 2 minutes at most.
	/// </summary>
	public sealed class LocalSshd : IDisposable
	{
		public const string User = "sftptest";
		/// <summary>
		/// A fresh GUID for each instance. The constructor passes it to chpasswd, so every server
		/// resets the account's password, and Send reads it back for the login.
		/// </summary>
		public readonly string Password = Guid.NewGuid().ToString("N");
		/// <summary>
		/// The folder name is "sftp" plus the first 8 hex digits of a GUID, so two servers never
		/// share a folder.
		/// </summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "sftp" + Guid.NewGuid().ToString("N").Substring(0, 8));
		public int Port { get; }
		private readonly Process sshd;

		public LocalSshd()
		{
			Directory.CreateDirectory(Folder);
			// sshd will not start without this privilege-separation directory. CreateDirectory
			// does nothing when it already exists.
			Directory.CreateDirectory("/run/sshd");
			// The host key lives inside Folder, so Dispose removes it along with the config.
			Run("ssh-keygen", "-q -t ed25519 -N \"\" -f " + Folder + "/host_key", null);
			// chpasswd reads "user:password" lines from standard input, which Run writes and then
			// closes.
			Run("chpasswd", "", User + ":" + Password);
			Port = LocalServer.FreePort();
			// The config listens only on loopback and takes password logins only, from this one
			// user. ForceCommand internal-sftp gives every session SFTP and nothing else.
			// LoginGraceTime drops a login that stalls for 20 seconds.
			File.WriteAllText(Folder + "/sshd_config", "ListenAddress 127.0.0.1\nPort " + Port + "\nHostKey " + Folder + "/host_key\nPidFile none\nUsePAM no\n" +
				"PasswordAuthentication yes\nKbdInteractiveAuthentication no\nPubkeyAuthentication no\nAllowUsers " + User + "\nLoginGraceTime 20\n" +
				"Subsystem sftp internal-sftp\nForceCommand internal-sftp\n");
			// If sshd does not come up in time, the folder is removed before rethrowing. A
			// constructor that throws leaves the using block with nothing to dispose.
			try
			{
				sshd = LocalServer.StartProgram("/usr/sbin/sshd -D -e -f " + Folder + "/sshd_config", Port);
			}
			catch (TimeoutException)
			{
				Directory.Delete(Folder, true);
				throw;
			}
		}

		/// <summary>Makes a folder under the server's temp folder, writable by the SFTP user or not.</summary>
		public string MakeFolder(string name, bool writable)
		{
			string path = Path.Combine(Folder, name);
			Directory.CreateDirectory(path);
			// chown makes the SFTP user the owner. A folder made without it stays owned by the
			// test's own account, and the refused-upload test uses that to make the upload fail.
			if (writable)
				Run("chown", User + " " + path, null);
			return path;
		}

		private static void Run(string file, string args, string input)
		{
			// Only standard input is redirected; the program's output goes to the test console.
			using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true }))
			{
				if (input != null)
					p.StandardInput.WriteLine(input);
				// Closing standard input marks the end of input. A program that reads it, such as
				// chpasswd, would otherwise wait until the 10-second limit ran out.
				p.StandardInput.Close();
				// Fails the test if the program runs past 10 seconds or exits non-zero, and names
				// the command line in the message.
				Assert.True(p.WaitForExit(10000) && p.ExitCode == 0, file + " " + args + " failed");
			}
		}

		public void Dispose()
		{
			// sshd is stopped before its config and host key are deleted.
			LocalServer.StopProgram(sshd);
			Directory.Delete(Folder, true);
		}
	}

	/// <summary>The SFTP branch: FtpProxy.SendFtp with Sftp set, against the local OpenSSH server.</summary>
	[Collection("Database")]
	public class SftpJobsTests
	{
		/// <summary>
		/// xUnit injects the shared database fixture through the "Database" collection; the
		/// parameter itself is not used.
		/// </summary>
		public SftpJobsTests(DatabaseFixture database)
		{
		}

		private static FileLocationDto NewFile(string name, string content)
		{
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), name);
			File.WriteAllText(file.FullPath, content);
			return file;
		}

		private static SendFtpResultDto Send(LocalSshd sshd, long idClient, FileLocationDto file, string subFolder, string subFolder2)
		{
			// The upload goes to SubFolder. The first test shows the file then ending up in
			// SubFolder2 and gone from SubFolder.
			var dto = new FtpDto { IdClient = idClient, FtpServerSettings = new FtpServerSettingsDto { Sftp = true, Server = "127.0.0.1", Port = sshd.Port,
				Username = LocalSshd.User, Password = sshd.Password, SubFolder = subFolder, SubFolder2 = subFolder2 } };
			dto.FullPathFileList.Add(new FtpFileDto(file));
			return new FtpProxy().SendFtp(dto);
		}

		private static FtpSent LastFtp(long idClient)
		{
			// Returns the client's newest FtpSent row by descending id; indexing [0] throws if the
			// send wrote none.
			return Load<FtpSentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient)).OrderBy(c.Query.IdFtpSent.Descending))[0];
		}

		[Fact]
		public void SendSftp_UploadsIntoSubFolderAndMovesToSubFolder2()
		{
			using (var sshd = new LocalSshd())
			{
				long c = NewClient("Sftp").IdClient;
				string inbox = sshd.MakeFolder("in", true), archive = sshd.MakeFolder("done", true);

				FileLocationDto file = NewFile("manifest52s.csv", "con,qty\r\nC1,2\r\n");
				string name = Path.GetFileName(file.FullPath);
				// An earlier day's file of the same name already sits in the archive folder.
				File.WriteAllText(Path.Combine(archive, name), "old");

				SendFtpResultDto result = Send(sshd, c, file, inbox, archive);

				FtpSent sent = LastFtp(c);
				// Assert.Single also fails if the send wrote more than one file row.
				FtpSentFile row = Assert.Single(Load<FtpSentFileCollection>(f => f.Query.Where(f.Query.IdFtpSent.Equal(sent.IdFtpSent))));
				Assert.Equal(name, row.FtpSentOverrideFileName);
				Assert.True(row.FtpSentFileComplete);
				Assert.Equal(new[] { name }, result.FilesSucceeded);
				Assert.Empty(result.FilesFailed);
				Assert.False(File.Exists(Path.Combine(inbox, name)));
				// The archive holds the new content, so the "old" copy placed there beforehand was
				// overwritten.
				Assert.Equal("con,qty\r\nC1,2\r\n", File.ReadAllText(Path.Combine(archive, name)));
				Assert.Equal((int)EmailSentStatus.Success, sent.FtpSentStatus);
			}
		}

		[Fact]
		public void SftpUploadRefused_LeavesTheFileIncompleteAndLogsTheFailure()
		{
			using (var sshd = new LocalSshd())
			{
				long c = NewClient("SftpRefused").IdClient;
				// The inbox is left unowned by the SFTP user, so the upload into it is refused.
				string inbox = sshd.MakeFolder("in", false), archive = sshd.MakeFolder("done", true);

				SendFtpResultDto result = Send(sshd, c, NewFile("manifest52r.csv", "x"), inbox, archive);

				FtpSent sent = LastFtp(c);
				FtpSentFile row = Assert.Single(Load<FtpSentFileCollection>(f => f.Query.Where(f.Query.IdFtpSent.Equal(sent.IdFtpSent))));
				Assert.False(row.FtpSentFileComplete);
				// The failed list holds the row's override file name.
				Assert.Equal(new[] { row.FtpSentOverrideFileName }, result.FilesFailed);
				Assert.Empty(result.FilesSucceeded);
				Assert.Empty(Directory.GetFiles(inbox));
				Assert.Empty(Directory.GetFiles(archive));
				// A refused upload ends as FailedDoNotReattempt and writes exactly one log row.
				Assert.Equal((int)EmailSentStatus.FailedDoNotReattempt, sent.FtpSentStatus);
				Assert.Equal(1, CountRows<FtpSentLogCollection>(l => l.Query.Where(l.Query.IdFtpSent.Equal(sent.IdFtpSent))));
			}
		}
	}
}
