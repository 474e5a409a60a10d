namespace com.obrotro.wing.facadesupport
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary> This is a generic functional class that runs the MultiAuthFunctors passed
    /// in based on the multi-farm authentication mode.
    /// </summary>
    /// <systemver> 3.0
    /// </systemver>
    public class MultiFarmAuthModeInvoker
    {
        /// <summary>
        /// Never null once constructed.
        /// </summary>
        private com.obrotro.wing.types.MultiFarmAuthMode multiFarmAuthMode;
        
        public MultiFarmAuthModeInvoker(com.obrotro.wing.types.MultiFarmAuthMode multiFarmAuthMode)
        {
            if (multiFarmAuthMode == null)
            {
                throw new java.lang.IllegalArgumentException("multiFarmAuthMode cannot be null!");
            }
            this.multiFarmAuthMode = multiFarmAuthMode;
        }
        
        [JavaThrownExceptions("1;com/obrotro/wing/SourceIOException;")]
        public virtual AccessTokenValidity Invoke(MultiAuthFunctor[] farms, com.obrotro.authentication.tokens.AccessToken token)
        {
            // Only the first failure is kept and passed as the cause of the final exception.
            SourceIOException lastException = null;
            AccessTokenValidity result = null;
            // Stays true only while every failure is a SourceUnavailableException.
            bool allFarmsDown = true;
            
            for (int i = 0; i < farms.Length; i++)
            {
                try
                {
                    // A later farm's result replaces an earlier one, so the returned result comes
                    // from the last farm that answered.
                    result = farms[i].Invoke(token);
                    if (shallStopProcessing(result.getValidationResult().isSuccess()))
                    {
                        break;
                    }
                }
                catch (SourceIOException e)
                {
                    // Modes other than ANY and ALL end the whole check on the first communication
                    // error.
                    if (!canContinueWhenFarmIsDown())
                    {
                        throw e;
                    }
                    if (lastException == null)
                    {
                        lastException = e;
                    }
                    if (!(e is SourceUnavailableException))
                    {
                        allFarmsDown = false;
                    }
                }
            }
            
            // Null result means no farm answered; an empty farm array also ends here and reports
            // all farms down.
            if (result == null)
            {
                if (allFarmsDown)
                {
                    throw new SourceUnavailableException("No farms were contactable", lastException);
                }
                else
                {
                    throw new SourceIOException("No farms returned a valid result", lastException);
                }
            }
            else
            {
                return result;
            }
        }
        
        
        /*
        * Defines whether multiple comms errors should be a hard failure or not.
        * ALL and ANY fall into this category.
        */
        private bool canContinueWhenFarmIsDown()
        {
            // ANY and ALL skip a failing farm and try the rest.
            return (multiFarmAuthMode == com.obrotro.wing.types.MultiFarmAuthMode.ANY) || (multiFarmAuthMode == com.obrotro.wing.types.MultiFarmAuthMode.ALL);
        }
        
        /*
        * Should we continue processing other farms or stop.
        *
        * ANY stops only when SUCCESS is found.
        * All other modes stop on the first result, whatever it is.
        */
        private bool shallStopProcessing(bool hasSuccess)
        {
            // Only ANY keeps trying after a failed validation; every other mode stops at the first
            // answer, whatever it is.
            return hasSuccess || (!hasSuccess && multiFarmAuthMode != com.obrotro.wing.types.MultiFarmAuthMode.ANY);
        }
        
        
        /// <summary>methods required by ObjectImpl
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
