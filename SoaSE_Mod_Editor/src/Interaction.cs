/*
 * Abstractions for user prompts and messages, plus a metadata view exposing the file extension an
 * exported part handles.
 */
using System.Collections.Generic;

namespace SoaSE_Mod_Editor
{
	public interface IMessageProvider
	{
		void ShowMessage(string message);
	}

	public interface ISavePromptProvider
	{
		string PromptUserForSaveLocation(string promptTitle, string filter, bool overwritePrompt);
	}

	public interface IOpenPromptProvider
	{
		IEnumerable<string> PromptUserForFiles(string promptTitle, string filter);
	}

	public interface IExtensionMetadata
	{
		string Extension { get; }
	}
}
