/*
 * Builds and rebuilds the local SQLite tables from the model list. CreateTables makes a table plus
 * indexes for each master model and three more models. The cache-clear path drops every table
 * except those in CacheClearExclusionTables and recreates them, and RecreateDatabase deletes the
 * whole database first. The isLock flags let a caller already holding the write lock run inner
 * steps without locking again.
 */
namespace Model {
	public static partial class ModelTables {

		/// <summary>
		/// Names that survive a cache clear; both DropTablesForCacheClear and
		/// EnumerateModelsForCasheClear skip them.
		/// </summary>
		public static readonly string[] CacheClearExclusionTables = new string[] {
			LocalSaveData.DatabaseTableName,
		};

		/// <summary>
		/// Pass false only when the caller already holds the write lock, as
		/// RecreateTablesForCacheClear does.
		/// </summary>
		public static void CreateTables( bool isLock ) {
			using( isLock ? Database.Instance.lockForWrite() : Database.Instance.lockForNone() ) {
				foreach( var item in EnumerateModelsForDatabase() ) {
					Database.Instance.create( item.TableName, item.Schemas.ToArray(), false );
					foreach( var sql in item.createIndexSql() ) {
						Database.Instance.execute( sql, Database.LockType.None );
					}
				}
			}
		}

		public static System.Collections.Generic.IEnumerable<ModelBase> EnumerateModelsForDatabase() {
			foreach( var builder in MasterModelList.Builders ) {
				yield return builder();
			}
			yield return LocalSaveData.CreateModel();
			yield return Network.MasterUpdater.CreateModel();
			yield return new QuestUpdateDate();
		}

		public static System.Collections.Generic.IEnumerable<ModelBase> EnumerateModelsForCasheClear() {
			foreach( var item in EnumerateModelsForDatabase() ) {
				if( System.Array.IndexOf( CacheClearExclusionTables, item.TableName ) >= 0 ) {
					continue;
				}
				yield return item;
			}
		}

		private static void DropTablesForCacheClear( bool isLock ) {
			using( isLock ? Database.Instance.lockForWrite() : Database.Instance.lockForNone() ) {
				// Drops whatever tables the database lists, not only those from
				// EnumerateModelsForDatabase; execute is skipped when nothing is left.
				var tables = new System.Collections.Generic.HashSet<string>( Database.Instance.getTables( false, null ) );
				tables.ExceptWith( CacheClearExclusionTables );
				if( tables.Count > 0 ) {
					var sqlList = new System.Collections.Generic.List<string>();
					foreach( var table in tables ) {
						sqlList.Add( UnityLibs.SqlBuilder.drop( table ) );
					}
					Database.Instance.execute( sqlList, Database.LockType.None );
				}
			}
		}

		public static void RecreateTablesForCacheClear() {
			// One outer lock covers drop and create together, so both inner calls pass false.
			using( Database.Instance.lockForWrite() ) {
				DropTablesForCacheClear( false );
				CreateTables( false );
			}
			UniqueComponent<Network.MasterUpdater>.Instance.ClearCache();
		}


		public static void RecreateDatabase() {
			Database.Instance.delete();
			CreateTables( true );
			UniqueComponent<Network.MasterUpdater>.Instance.ClearCache();
			UniqueComponent<LocalSaveData>.Instance.ClearCache();
		}

		public static void ExamineColumnDifference(
				UnityLibs.IModel Model,
				System.Action<bool, object> OnResult, object Param ) {
			var sql = "PRAGMA table_info(" + Model.TableName + ");";
			var names = new System.Collections.Generic.HashSet<string>();
			DBUtils.SqlAsyncProcessor.Add(
				sql, Database.LockType.Read,
				( q, p ) => {
					names.Add( q.GetString( "name" ) );
					return true;
				},
				p => {
					// The symmetric difference keeps names found on one side only. Table columns
					// a,b,c against schema a,b,d leave {c,d}, so OnResult gets true; identical
					// sets give false. Exceptions from OnResult are swallowed.
					names.SymmetricExceptWith( UnityLibs.SchemaExtensionMethods.ExtensionMethods.GetNames( Model.Schemas ) );
					try {
						OnResult( names.Count >= 1, Param );
					} catch {
					}
				},
				null );
		}

		public static System.Collections.Generic.IEnumerable<string> BuildSqlDropTables(
				System.Collections.Generic.IEnumerable<ModelBase> Models ) {
			foreach( var model in Models ) {
				yield return UnityLibs.SqlBuilder.drop( model.TableName );
			}
			// Models is walked twice: all drops first, then each create with its indexes. A lazy
			// source therefore builds its models twice.
			foreach( var model in Models ) {
				yield return UnityLibs.SqlBuilder.create( model.TableName, model.Schemas.ToArray() );
				foreach( var sql in model.createIndexSql() ) {
					yield return sql;
				}
			}
		}

		public static DatabaseAsyncState DropTables(
				System.Collections.Generic.IEnumerable<ModelBase> Models, System.Action OnCompleted ) {
			return Database.Instance.execute(
					new System.Collections.Generic.List<string>( BuildSqlDropTables( Models ) ),
					Database.LockType.Write,
					new Database.DatabaseExecuteCallback( OnCompleted.Invoke ) );
		}
	}
}
