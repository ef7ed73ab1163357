/*
 * Four callback pairs, one for each kind of character info. Each pair receives either the built
 * Info or, on failure, only the unit id.
 */
namespace Next {
	public interface ICreatePlayerCharacterInfo {
		void OnGetPlayerCharacterInformation(CreatePlayerCharacterInfo.Info info);
		void OnGetPlayerCharacterInformationError(long unitId);
	}
		
	public interface ICreateProfileCharacterInfo {
		void OnGetCharacterInformation(CreateProfileCharacterInfo.Info info);
		void OnGetCharacterInformationError(long unitId);
	}
		
	public interface ICreateUnitCharacterInfo {
		void OnGetCharacterInformation(CreateUnitCharacterInfo.Info info);
		/// <summary>
		/// This has the same signature as the error method in ICreateProfileCharacterInfo. A class
		/// that implements both gets one shared OnGetCharacterInformationError unless it implements
		/// them explicitly.
		/// </summary>
		void OnGetCharacterInformationError(long unitId);
	}
	
	public interface ICreateProfileUnitCharacterInfo {
		void OnGetProfileUnitCharacterInformation(CreateProfileUnitCharacterInfo.Info info);
		void OnGetProfileUnitCharacterInformationError(long unitId);
	}
}
