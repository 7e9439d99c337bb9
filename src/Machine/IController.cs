namespace Calbevex.ExtApp.Machine
{
   /// <summary>
   /// Allows a plugin to interact with the user interface.
   /// </summary>
   public interface IController : IApiStatusSource
   {
      /// <summary>
      /// The machine that owns this controller object.
      /// </summary>
      IMachine Machine { get; }

      /// <summary>
      /// Displays a message to an operator with an optional response.
      /// </summary>
      /// <param name="message">
      ///   The message.
      /// </param>
      /// <param name="scheme">
      ///   The ButtonScheme.
      /// </param>
      /// <param name="action">
      ///   The ButtonAction selected.
      /// </param>
      /// <returns>
      ///   true on success, false otherwise.
      /// </returns>
      /// <remarks>
      /// <para>
      ///   This method merely presents a message on the UI and handles user response,
      ///   if any. This method does not create a publically visible Value.
      /// </para>
      /// <para>
      ///   This is a soft timeout. When the timeout is reached and no
      ///   button is pressed, this function returns
      ///   <see cref="ButtonAction.Error"/>.
      /// </para>
      /// <para>
      ///   This method blocks the calling thread
      ///   until the user response or timeout in the duration.
      /// </para>
      /// </remarks>
      bool DisplayMessage(
         string message,
         ButtonScheme scheme,
         out ButtonAction action);

      /// <summary>
      /// Displays a message to an operator and allows
      /// for a data entry response.
      /// </summary>
      /// <param name="message">
      ///   The message.
      /// </param>
      /// <param name="scheme">
      ///   The ButtonScheme.
      /// </param>
      /// <param name="action">
      ///   The ButtonAction selected.
      /// </param>
      /// <param name="maxResponseLen">
      ///   Maximum length of the data entry response.
      /// </param>
      /// <param name="secure">
      ///   <c>true</c> to indicate the text is in a secure
      ///   field, otherwise <c>false</c>.
      /// </param>
      /// <param name="confirm">
      ///   <c>true</c> to indicate the text should be entered twice,
      ///   otherwise <c>false</c>.
      /// </param>
      /// <param name="response">
      ///   Text returned by the modal dialog.
      /// </param>
      /// <returns>
      ///   true on success, false otherwise.
      /// </returns>
      /// <remarks>
      /// <para>
      ///   This method merely presents a message on the UI and handles user response,
      ///   if any. This method does not create a publically visible Value.
      /// </para>
      /// <para>
      ///   This is a soft timeout. When the timeout is reached and no
      ///   button is pressed, this function returns
      ///   <see cref="ButtonAction.Error"/>.
      /// </para>
      /// <para>
      ///   This method blocks the calling thread
      ///   until the user response or timeout in the duration.
      /// </para>
      /// </remarks>
      bool DisplayMessage(
         string message,
         ButtonScheme scheme,
         out ButtonAction action,
         byte maxResponseLen,
         bool secure,
         bool confirm,
         out string response);
   }
}
