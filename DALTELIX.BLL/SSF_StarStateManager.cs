using System.Collections.Generic;

using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
	/// <summary>
	/// manager class
	/// </summary>
	public static class SSF_StarStateManager
	{
		#region Public Methods

		/// <summary>
		/// add new one
		/// </summary>
		/// <param name="sSF_StarState"></param>
		/// <returns></returns>
		public static SSF_StarState AddSSF_StarState(SSF_StarState sSF_StarState)
		{
			return SSF_StarStateService.AddSSF_StarState(sSF_StarState);
		}

		/// <summary>
		/// delete the SSF_StarState with a given id
		/// </summary>
		/// <param name="sSF_StarState">the sSF_StarState object to be deleted</param>
		public static void DeleteSSF_StarState(SSF_StarState sSF_StarState)
		{
			SSF_StarStateService.DeleteSSF_StarState(sSF_StarState);
		}

		/// <summary>
		/// delete the SSF_StarState with a given id
		/// </summary>
		/// <param name="id">the id of the SSF_StarState object to be deleted</param>
		public static void DeleteSSF_StarStateById(int id)
		{
			SSF_StarStateService.DeleteSSF_StarStateById(id);
		}

		/// <summary>
		/// update the SSF_StarState
		/// </summary>
		/// <param name="sSF_StarState"></param>
		public static void ModifySSF_StarState(SSF_StarState sSF_StarState)
		{
			SSF_StarStateService.ModifySSF_StarState(sSF_StarState);
		}

		/// <summary>
		/// get all SSF_StarStates
		/// </summary>
		/// <returns></returns>
		public static IList<SSF_StarState> GetAllSSF_StarStates()
		{
			return SSF_StarStateService.GetAllSSF_StarStates();
		}

        /// <summary>
        /// Passes the id straight through to the data layer and returns its integer result as is.
        /// </summary>
        public static int GetExistSSF_StarStates(int id)
        {
            return SSF_StarStateService.GetExistSSF_StarStates(id);
        }

        /// <summary>
        /// Returns the StarOrder of the record with this id. The record must exist, since StarOrder
        /// is read directly from the lookup result.
        /// </summary>
        public static int GetExistSSF_StarStatesById(int id)
        {
            return SSF_StarStateService.GetSSF_StarStateById(id).StarOrder;            
        }

		#endregion
	}
}
