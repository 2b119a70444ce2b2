/*
 * Manages image processing batches: it finds or creates an open batch for a client, user and
 * agent, adds image rows to it, copies a batch's customer or agent onto all its rows, and recounts
 * its rows. Every AddImageToBatch overload ends in the seven-argument version, which calls
 * GetOpenImageToBatch with creation enabled, so adding an image can create a batch.
 * GetOpenImageToBatch and AddImageToBatch share a global cache keyed by client, user and agent,
 * and a cached id is checked against the database before it is reused. Rows added later take the
 * customer and agent that SetBatchCustomer or SetBatchAgent stored on the batch.
 */
using System;

namespace DortaNix.Common.DataAssistance
{
	public class ImageProcessBatchHelper
	{
		/// <summary>
		/// Sets the Image Process Batch's customer based on a supplied string. If the string can be
		/// found within the clients Manage Clients window, it will match it and set it, otherwise it will clear it. 
		/// </summary>
		/// <param name="batch">Image process batch to have the customer set.</param>
		/// <param name="customerIdClientStr">Search string for a client.</param>
		public static void SetBatchCustomer( BusinessObjects.ImageProcessBatch batch, string customerIdClientStr )
		{
			// Zero means no customer was matched, so a null or empty string, or a failed lookup,
			// clears the customer.
			var idClient = 0L;

			if ( customerIdClientStr != null && customerIdClientStr != string.Empty )
			{
				// A batch with no IdClient is looked up under client 0.
				var customer = ClientHelper.GetCustomerClientFromName( batch.IdClient ?? 0, customerIdClientStr );
				if ( customer != null )
				{
					idClient = customer.IdClient;
				}
			}

			var rowQuery = new BusinessObjects.ImageProcessBatchRowQuery();
			rowQuery.Where( rowQuery.IdImageProcessBatch == batch.IdImageProcessBatch );

			var rowTable = new BusinessObjects.ImageProcessBatchRowCollection();
			rowTable.Load( rowQuery );

			// Only a positive id is applied; otherwise the batch and every one of its rows are set
			// to null, so the batch and its rows stay in step.
			if ( idClient > 0 )
			{
				batch.ImageProcessCustomerIdClient = idClient;

				foreach ( var row in rowTable )
				{
					row.ImageProcessBatchRowCustomerIdClient = idClient;
				}
			}
			else
			{
				batch.ImageProcessCustomerIdClient = null;
				foreach ( var row in rowTable )
				{
					row.ImageProcessBatchRowCustomerIdClient = null;
				}
			}

			// The batch and its rows are saved by two separate calls, batch first.
			batch.Save();
			rowTable.Save();
		}

		/// <summary>
		/// Sets the Image Process Batch's agent based on a supplied string. If the string can be
		/// found within the clients Manage Users window, it will match it and set it, otherwise it will clear it. 
		/// </summary>
		/// <param name="batch">Image process batch to have the agent set.</param>
		/// <param name="agentIdClientStr">Search string for a user.</param>
		public static void SetBatchAgent( BusinessObjects.ImageProcessBatch batch, string agentIdClientStr )
		{
			var idAgentClient = 0L;

			if ( agentIdClientStr != null && agentIdClientStr != string.Empty )
			{
				var agent = ClientHelper.GetUserAgentFromName( batch.IdClient ?? 0, agentIdClientStr );
				// Unlike the customer lookup, the match is judged by the result's IdAgentClient
				// being positive.
				if ( agent.IdAgentClient > 0 )
				{
					idAgentClient = agent.IdAgentClient;
				}
			}

			var rowQuery = new BusinessObjects.ImageProcessBatchRowQuery();
			rowQuery.Where( rowQuery.IdImageProcessBatch == batch.IdImageProcessBatch );

			var rowTable = new BusinessObjects.ImageProcessBatchRowCollection();
			rowTable.Load( rowQuery );

			// The same set-or-clear rule as for the customer is applied to the batch and all its
			// rows.
			if ( idAgentClient > 0 )
			{
				batch.ImageProcessAgentIdClient = idAgentClient;

				foreach ( var row in rowTable )
				{
					row.ImageProcessBatchRowAgentIdClient = idAgentClient;
				}
			}
			else
			{
				batch.ImageProcessAgentIdClient = null;
				foreach ( var row in rowTable )
				{
					row.ImageProcessBatchRowAgentIdClient = null;
				}
			}

			batch.Save();
			rowTable.Save();
		}

		public static long AddImageToBatch( long idClient, long idUser, long idFileLocation )
		{
			// Agent 0 means no agent, so the image goes to a batch whose agent is null.
			return AddImageToBatch( idClient, idUser, idFileLocation, 0 );
		}

		public static long AddImageToBatch( long idClient, long idUser, long idFileLocation, long agentIdClient )
		{
			return AddImageToBatch( idClient, idUser, idFileLocation, agentIdClient, string.Empty );

		}

		public static long AddImageToBatch( long idClient, long idUser, long idFileLocation, long agentIdClient, string comment )
		{
			return AddImageToBatch( idClient, idUser, idFileLocation, agentIdClient, comment, pickupRelated: null, podImage: null );
		}

		/// <summary>
		/// Returns the new row's id, or 0 if no batch could be obtained or the file location is
		/// already in a row.
		/// </summary>
		public static long AddImageToBatch( long idClient, long idUser, long idFileLocation, long agentIdClient, string comment, bool? pickupRelated, bool? podImage )
		{
			var idImageProcessBatch = GetOpenImageToBatch( idClient, idUser, true, agentIdClient );
			if ( idImageProcessBatch <= 0 )
			{
				return 0;
			}

			var logExterQuery = new BusinessObjects.ImageProcessBatchRowQuery();
			logExterQuery.ReadWriteDb();
			logExterQuery.Where( logExterQuery.IdFileLocation == idFileLocation );
			// The duplicate check covers rows of every batch, not just this one, so a file
			// location is rejected with 0 if any row already holds it.
			if ( logExterQuery.GetRecordCount() > 0 )
			{
				return 0;
			}

			var imageFileInfo = new DortaNix.Common.Dto.FileLocationDto( Dto.UserSecurityDto.GetCurrentUser(), idFileLocation );

			var row = new BusinessObjects.ImageProcessBatchRow();
			row.IdImageProcessBatch = idImageProcessBatch;
			row.ImageProcessBatchRowCreatedDate = DateTime.UtcNow;
			row.IdClient = idClient;
			row.ImageProcessBatchRowComment = comment;
			row.ImageProcessBatchRowStatus = Enumerator.ImageProcessBatchRowStatus.Pending.ToInt();
			row.IdFileLocation = idFileLocation;
			row.ImageProcessFileName = imageFileInfo.OrginalFileName;
			row.ImageProcessBatchSystemProcessStatus = Enumerator.ImageProcessBatchSystemProcessStatus.PendingBarcodeChecks.ToInt();
			row.ImageProcessPodIsPickupRelated = pickupRelated;
			row.ImageProcessPodImage = podImage;

			// This explicit agent can be replaced below if the batch itself has an agent.
			if ( agentIdClient > 0 )
			{
				row.ImageProcessBatchRowAgentIdClient = agentIdClient;
			}

			var imageBacth = new BusinessObjects.ImageProcessBatch();
			imageBacth.LoadByPrimaryKey( idImageProcessBatch );
			// The count is raised in memory here and saved with the row; UpdateBatchCounts later
			// recomputes it from the rows.
			imageBacth.ImageProcessTotalCount++; // update total count for batch

			if ( imageBacth.ImageProcessCustomerIdClient.GetValueOrDefault() > 0 )
			{
				// copy batch customer to row
				row.ImageProcessBatchRowCustomerIdClient = imageBacth.ImageProcessCustomerIdClient;
			}

			if ( imageBacth.ImageProcessAgentIdClient.GetValueOrDefault() > 0 )
			{
				// copy batch agent to row
				row.ImageProcessBatchRowAgentIdClient = imageBacth.ImageProcessAgentIdClient;
			}

			// Only an empty comment is replaced; a null comment does not equal string.Empty and is
			// left as is.
			if ( idUser == Consts.SystemIdUser && imageBacth.ImageProcessComment == string.Empty )
			{
				imageBacth.ImageProcessComment = "Images require manual processing";
			}

			// The batch count and the new row are saved inside one transaction scope, which
			// commits only when Complete is reached.
			using ( var scope = new EntitySpaces.Interfaces.esTransactionScope() )
			{
				imageBacth.Save();
				row.Save();
				scope.Complete();
			}

			// The row id is read after Save, once the save has filled it in.
			return row.IdImageProcessBatchRow;
		}

		public static long GetOpenImageToBatch( long idClient, long idUser, bool createIfDoesNotExist, long agentIdClient )
		{
			// For example, client 12, user 5 and no agent give the key "12_5_0", so each agent
			// gets its own cached batch.
			var key = string.Format( "{0}_{1}_{2}", idClient, idUser, agentIdClient );
			var cachedValue = Common.CacheGlobal.Instance.GetCachedItem(
				Enumerator.CacheKeys.GetOpenImageToBatch, key );

			// A cached id is reused only if it is a positive long that still exists in the
			// database with an Open status.
			if ( cachedValue != null && cachedValue is long )
			{
				var idImageProcessBatch = ( long )cachedValue;
				if ( idImageProcessBatch > 0 )
				{
					//make sure cached batch is still valid
					var query = new BusinessObjects.ImageProcessBatchQuery();
					// Rechecking the cached id stops a batch that was closed or removed since
					// caching from being reused.
					query.ReadWriteDb();
					query.Where(
						query.IdImageProcessBatch == idImageProcessBatch,
						query.ImageProcessStatus == DortaNix.Common.Enumerator.ImageProcessStatus.Open.ToInt()
					);

					if ( query.GetRecordCount() > 0 )
					{
						return idImageProcessBatch;
					}
				}
			}

			// When the cache gives no usable id, an open batch for this client and creating user
			// is searched in the database.
			var batchQuery = new BusinessObjects.ImageProcessBatchQuery();
			batchQuery.ReadWriteDb();
			batchQuery.Where(
				batchQuery.IdClient == idClient,
				batchQuery.ImageProcessCreatedIdUser == idUser,
				batchQuery.ImageProcessStatus == DortaNix.Common.Enumerator.ImageProcessStatus.Open.ToInt()
			);

			// Agent 0 matches only batches whose agent is null, so agentless batches and agent
			// batches never mix.
			if ( agentIdClient > 0 )
			{
				batchQuery.Where( batchQuery.ImageProcessAgentIdClient == agentIdClient );
			}
			else
			{
				batchQuery.Where( batchQuery.ImageProcessAgentIdClient.IsNull() );
			}

			if ( batchQuery.GetRecordCount() > 0 )
			{
				var results = new BusinessObjects.ImageProcessBatchCollection();
				results.Load( batchQuery );
				if ( results.Count > 0 )
				{
					// The first matching batch is cached under the same key for later calls.
					Common.CacheGlobal.Instance.AddToCache(
						Enumerator.CacheKeys.GetOpenImageToBatch,
						results[0].IdImageProcessBatch,
						25,
						key );

					return results[0].IdImageProcessBatch;
				}
			}

			// With creation disabled, 0 signals that no open batch exists.
			if ( createIfDoesNotExist == false )
			{
				return 0;
			}

			var batch = new BusinessObjects.ImageProcessBatch();
			batch.IdClient = idClient;
			batch.ImageProcessCreatedIdUser = idUser;
			// The batch date is midnight of the current day as worked out for this user and
			// client.
			batch.ImageProcessBatchDate = DortaNix.Common.DataAssistance.UserHelper.GetMidnightNowForUser( idUser, idClient );
			batch.ImageProcessCreatedDate = DateTime.UtcNow;
			batch.ImageProcessCreatedIdUser = idUser;
			batch.ImageProcessStatus = DortaNix.Common.Enumerator.ImageProcessStatus.Open.ToInt();

			if ( agentIdClient > 0 )
			{
				batch.ImageProcessAgentIdClient = agentIdClient;
			}

			if ( idUser == Consts.SystemIdUser )
			{
				batch.ImageProcessComment = "System image batch that requires action";
			}

			// The number is the user id, an underscore, then the UTC month, day, year, 12-hour
			// hour, minutes and seconds, each as digits.
			batch.ImageProcessBatchNumber = idUser + "_" + ( DateTime.UtcNow.ToString( "MMddyyyyhhmmss" ) );
			batch.ImageProcessTotalCount = 0;
			batch.ImageProcessSuccessCount = 0;
			batch.Save();

			// The new batch is cached at once, so the next image for the same key goes to it
			// without a database search.
			Common.CacheGlobal.Instance.AddToCache(
				Enumerator.CacheKeys.GetOpenImageToBatch,
				batch.IdImageProcessBatch,
				25,
				key );

			return batch.IdImageProcessBatch;
		}

		public static void UpdateBatchCounts( long idImageProcessBatch )
		{
			// The total leaves out Deleted rows, while the success count takes only Complete rows.
			var queryTotal = new BusinessObjects.ImageProcessBatchRowQuery();
			queryTotal.Where(
				queryTotal.IdImageProcessBatch == idImageProcessBatch,
				queryTotal.ImageProcessBatchRowStatus != DortaNix.Common.Enumerator.ImageProcessBatchRowStatus.Deleted.ToInt()
			);

			var querySuccess = new BusinessObjects.ImageProcessBatchRowQuery();
			querySuccess.Where(
				querySuccess.IdImageProcessBatch == idImageProcessBatch,
				querySuccess.ImageProcessBatchRowStatus == DortaNix.Common.Enumerator.ImageProcessBatchRowStatus.Complete.ToInt()
			);

			var batch = new BusinessObjects.ImageProcessBatch();
			// If no batch has this id, nothing is saved.
			if ( batch.LoadByPrimaryKey( idImageProcessBatch ) )
			{
				batch.ImageProcessSuccessCount = querySuccess.GetRecordCount();
				batch.ImageProcessTotalCount = queryTotal.GetRecordCount();
				batch.Save();
			}
		}
	}
}
