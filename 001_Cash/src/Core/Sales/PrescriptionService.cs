/*
 * Writes a prescription header and its line items to the local database in one of two table
 * layouts, a store layout (t_prescriptionnew, t_prescription_itemnew) and a chain layout
 * (t_prescriptionChain, t_prescription_itemChain). Each public method opens a
 * SqliteTranscationScope and inserts the header first. It then copies the header's sales and
 * prescription fields onto every RegisterItem, gives each item a new key from HiloPrimaryKey,
 * inserts it, and calls Complete only after the last insert returns. Each private helper builds a
 * parameter array matching its SQL placeholders, runs it through SqliteQueryRunner.SaveOrUpdate,
 * and rethrows any failure as SaveSalesFailureException.
 */
using System;
using Cash.Configuration;
using Cash.Entity;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Core.Sales
{
    /// <summary>
    /// The class holds no fields. Besides the Rx argument, its only shared inputs are
    /// GlobalState.CurrentPharmacy and the keys handed out by HiloPrimaryKey. The two public
    /// methods run the same steps in the same order and differ only in the helpers and tables they
    /// use.
    /// </summary>
    public static class PrescriptionService
    {
        /// <summary>
        /// 保存处方(门店)
        /// </summary>
        /// <param name="rx"></param>
        public static void SavePrescriptionSingle(Rx rx)
        {
            // Every insert below runs inside this scope. Complete is reached only if the header
            // and all items were written without an exception, so any throw leaves the using block
            // with the scope uncompleted.
            using (SqliteTranscationScope scope = new SqliteTranscationScope())
            {
                // The header goes in first. The caller must already have set rx.Id, because it is
                // used as the header key here and parsed for the items below; this method never
                // assigns it.
                PrescriptionService.SaveRxSingle(rx);
                // Assigning to the items changes the caller's RegisterItem objects, so after the
                // call they carry the copied header fields and new ids. An empty list saves only
                // the header. A null list throws after the header insert and before Complete.
                foreach (var i in rx.RegisterItems)
                {
                    // A null SalesId becomes 0 on each item, while the header insert is passed the
                    // nullable value as is. For example, rx.SalesId null gives item salesId 0 but
                    // a null header parameter.
                    i.SalesId = rx.SalesId ?? 0;
                    // int.Parse throws FormatException for text like "12a", OverflowException for
                    // "3000000000" (outside Int32 range) and ArgumentNullException for null. This
                    // runs outside the helpers' try blocks, so these exceptions are not wrapped in
                    // SaveSalesFailureException.
                    i.PrescriptionId = int.Parse(rx.Id);
                    i.PrescriptionCode = rx.PrescriptionCode;
                    i.SalesCode = rx.SalesCode;
                    i.SalesDate = rx.SalesDate;
                    // Each item gets a fresh key requested under the item table's name and turned
                    // into a string for the string Id property. The key is fetched inside the open
                    // scope, just before that item's insert.
                    i.Id = HiloPrimaryKey.GetPrimary("t_prescription_itemnew").ToString();
                    PrescriptionService.SaveRxItemSingle(i);
                }
                // Reached only after the header and every item were inserted. Without this call
                // the scope is disposed uncompleted.
                scope.Complete();
            }
        }

        /// <summary>
        /// 保存处方明细(门店)
        /// </summary>
        /// <param name="item"></param>
        private static void SaveRxItemSingle(RegisterItem item)
        {
            // Anything thrown in this block is rethrown as SaveSalesFailureException, including a
            // failure while reading GlobalState.CurrentPharmacy or building parameters.
            try
            {
                // pharmacyId comes from the currently selected pharmacy, not from the item or the
                // header, so each item is tagged with whatever GlobalState holds at save time.
                // Parameter names must match the SQL placeholders below, including @frequencyDays,
                // which is fed from FrequencyDay.
                DbParameter[] parameters = new DbParameter[] {   
                     DatabaseProvider.GetDbParameter(item.Id, "@id"),
                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                     DatabaseProvider.GetDbParameter(item.SalesId, "@salesId"),
                     DatabaseProvider.GetDbParameter(item.PrescriptionId, "@prescriptionId"),
                     DatabaseProvider.GetDbParameter(item.PrescriptionCode, "@prescriptionCode"),
                     DatabaseProvider.GetDbParameter(item.SalesCode, "@salesCode"),
                     DatabaseProvider.GetDbParameter(item.SalesDate, "@salesDate"),
                     DatabaseProvider.GetDbParameter(item.MatCode, "@matCode"),
                     DatabaseProvider.GetDbParameter(item.Dosage, "@dosage"),
                     DatabaseProvider.GetDbParameter(item.Spec, "@spec"),
                     DatabaseProvider.GetDbParameter(item.UnitName, "@unitName"),
                     DatabaseProvider.GetDbParameter(item.ManufName, "@manufName"),
                     DatabaseProvider.GetDbParameter(item.Amount, "@amount"),
                     DatabaseProvider.GetDbParameter(item.Price, "@price"),
                     DatabaseProvider.GetDbParameter(item.PriceTotal, "@priceTotal"),
                     DatabaseProvider.GetDbParameter(item.UseMethod, "@useMethod"),
                     DatabaseProvider.GetDbParameter(item.MatName, "@matName"),
                     DatabaseProvider.GetDbParameter(item.ProductArea, "@productArea"),
                     DatabaseProvider.GetDbParameter(item.FrequencyDay, "@frequencyDays"),
                     DatabaseProvider.GetDbParameter(item.DailyFrequency, "@dailyFrequency"),
                     DatabaseProvider.GetDbParameter(item.DosePerIntake, "@dosePerIntake")
                                           };
                // The column list and value list have 21 entries each, in the same order, matching
                // the 21 parameters above. Adding a column means adding it in all three places.
                string sql = @"insert into t_prescription_itemnew 
                                       (
                                            id,pharmacyId,salesId,prescriptionId,prescriptionCode,
                                            salesCode,salesDate,matCode,dosage,spec,
                                            unitName,manufName,amount,price,priceTotal,
                                            useMethod,matName,productArea,frequencyDays,dailyFrequency,
                                            dosePerIntake
                                       )
                                       values
                                       (
                                            @id,@pharmacyId,@salesId,@prescriptionId,@prescriptionCode,
                                            @salesCode,@salesDate,@matCode,@dosage,@spec,
                                            @unitName,@manufName,@amount,@price,@priceTotal,
                                            @useMethod,@matName,@productArea,@frequencyDays,@dailyFrequency,
                                            @dosePerIntake
                                       )";

                // Runs the insert with the bound parameters while the caller's scope is still
                // open.
                SqliteQueryRunner.SaveOrUpdate(sql, parameters);

            }
            catch (Exception ex)
            {
                // The message says saving the prescription item failed. The original exception is
                // kept as the inner exception so its details survive the rethrow.
                throw new TeltaBex.SaveSalesFailureException("保存处方明细信息失败。", ex);
            }
        }


        /// <summary>
        /// 保存处方信息(门店)
        /// </summary>
        /// <param name="rx"></param>
        private static void SaveRxSingle(Rx rx)
        {
            // Same wrapping as the item helper: any exception from building parameters or running
            // the insert leaves as SaveSalesFailureException.
            try
            {
                // The store header row has 33 columns in the same order as the 33 parameters
                // below. The checker, deployment, rechecker and grant columns hold user names
                // only. The chain table instead keeps a separate user id, user name and date for
                // each of these steps.
                string sql = @"insert into t_prescriptionnew 
                                   (
                                        id,pharmacyId,salesId,prescriptionType,medicalType,
                                        payType,outPatient,department,prescriptionCode,prescriptionDate,
                                        clinical,advice,patientName,sex,age,
                                        cardCode,phone,address,money,doctor,
                                        checker,deployment,rechecker,grant,repeat,
                                        agentName,agentCard,preId,pregnancyDay,liver,
                                        renal,vipCode,nature
                                   )
                                   values
                                   (
                                        @id,@pharmacyId,@salesId,@prescriptionType,@medicalType,
                                        @payType,@outPatient,@department,@prescriptionCode,@prescriptionDate,
                                        @clinical,@advice,@patientName,@sex,@age,
                                        @cardCode,@phone,@address,@money,@doctor,
                                        @checker,@deployment,@rechecker,@grant,@repeat,
                                        @agentName,@agentCard,@preId,@pregnancyDay,@liver,
                                        @renal,@vipCode,@nature
                                   )";

                // pharmacyId comes from rx.PharmacyId, while the items take
                // GlobalState.CurrentPharmacy.Id, so the two can differ. A null or empty PreId is
                // stored as the string "0" rather than null; the chain header does not make this
                // substitution.
                DbParameter[] parameters = new DbParameter[] {
                                                                            DatabaseProvider.GetDbParameter(rx.Id, "@id"),
                                                                            DatabaseProvider.GetDbParameter(rx.PharmacyId, "@pharmacyId"),
                                                                            DatabaseProvider.GetDbParameter(rx.SalesId, "@salesId"),
                                                                            DatabaseProvider.GetDbParameter(rx.PrescriptionType, "@prescriptionType"),
                                                                            DatabaseProvider.GetDbParameter(rx.MedicalType, "@medicalType"),
                                                                            DatabaseProvider.GetDbParameter(rx.PayType, "@payType"),
                                                                            DatabaseProvider.GetDbParameter(rx.OutPatient, "@outPatient"),
                                                                            DatabaseProvider.GetDbParameter(rx.Department, "@department"),
                                                                            DatabaseProvider.GetDbParameter(rx.PrescriptionCode, "@prescriptionCode"),
                                                                            DatabaseProvider.GetDbParameter(rx.PrescriptionDate, "@prescriptionDate"),
                                                                            DatabaseProvider.GetDbParameter(rx.Clinical, "@clinical"),
                                                                            DatabaseProvider.GetDbParameter(rx.Advice, "@advice"),
                                                                            DatabaseProvider.GetDbParameter(rx.PatientName, "@patientName"),
                                                                            DatabaseProvider.GetDbParameter(rx.Sex, "@sex"),
                                                                            DatabaseProvider.GetDbParameter(rx.Age, "@age"),
                                                                            DatabaseProvider.GetDbParameter(rx.CardCode, "@cardCode"),
                                                                            DatabaseProvider.GetDbParameter(rx.Phone, "@phone"),
                                                                            DatabaseProvider.GetDbParameter(rx.Address, "@address"),
                                                                            DatabaseProvider.GetDbParameter(rx.Money, "@money"),
                                                                            DatabaseProvider.GetDbParameter(rx.Doctor, "@doctor"),
                                                                            DatabaseProvider.GetDbParameter(rx.AuditUserName, "@checker"),
                                                                            DatabaseProvider.GetDbParameter(rx.DeploymentUserName, "@deployment"),
                                                                            DatabaseProvider.GetDbParameter(rx.RecheckUserName, "@rechecker"),
                                                                            DatabaseProvider.GetDbParameter(rx.GrantUserName, "@grant"),
                                                                            DatabaseProvider.GetDbParameter(rx.Repeat, "@repeat"),
                                                                            DatabaseProvider.GetDbParameter(rx.AgentName, "@agentName"),
                                                                            DatabaseProvider.GetDbParameter(rx.AgentCard, "@agentCard"),
                                                                            DatabaseProvider.GetDbParameter(string.IsNullOrEmpty(rx.PreId)?"0":rx.PreId, "@preId"),
                                                                            DatabaseProvider.GetDbParameter(rx.PregnancyDay, "@pregnancyDay"),
                                                                            DatabaseProvider.GetDbParameter(rx.Liver, "@liver"),
                                                                            DatabaseProvider.GetDbParameter(rx.Renal, "@renal") ,
                                                                            DatabaseProvider.GetDbParameter(rx.VipCode, "@vipCode"),
                                                                            DatabaseProvider.GetDbParameter(rx.Nature, "@nature")};
                // Runs the header insert. A failure here stops the method before any item is
                // touched.
                SqliteQueryRunner.SaveOrUpdate(sql, parameters);
            }
            catch (Exception ex)
            {
                // The message says saving the prescription information failed, with the original
                // as the inner exception. SavePrescriptionSingle does not catch it, so it
                // propagates out of the using block before Complete.
                throw new TeltaBex.SaveSalesFailureException("保存处方信息失败。", ex);
            }
        }





        /// <summary>
        /// 保存处方(连锁)
        /// </summary>
        /// <param name="rx"></param>
        public static void SavePrescriptionChain(Rx rx)
        {
            // Chain counterpart of SavePrescriptionSingle with the same order: header, then each
            // item, then Complete. Any exception skips Complete in the same way.
            using (SqliteTranscationScope scope = new SqliteTranscationScope())
            {

                // rx.Id is used unchanged as the chain header key, and it must already hold
                // integer text for the parse below.
                PrescriptionService.SaveRxChain(rx);
                foreach (var i in rx.RegisterItems)
                {
                    i.SalesId = rx.SalesId ?? 0;
                    // The chain item row stores this parsed value in its headId column, linking it
                    // to the header inserted above. The same null, non-numeric and out-of-range
                    // cases throw here, unwrapped.
                    i.PrescriptionId = int.Parse(rx.Id);
                    i.PrescriptionCode = rx.PrescriptionCode;
                    i.SalesCode = rx.SalesCode;
                    i.SalesDate = rx.SalesDate;
                    // Keys are requested under the chain item table's name rather than the store
                    // item table's name.
                    i.Id = HiloPrimaryKey.GetPrimary("t_prescription_itemChain").ToString();
                    PrescriptionService.SaveRxItemChain(i);
                }
                // Completes the scope only once the header and all chain items are written.
                scope.Complete();
            }

        }

        /// <summary>
        /// 保存处方明细(连锁)
        /// </summary>
        /// <param name="item"></param>
        private static void SaveRxItemChain(RegisterItem item)
        {
            // Any exception, including one from reading the current pharmacy's id or name, is
            // rethrown as SaveSalesFailureException.
            try
            {
                // Unlike the store item, this row also stores the current pharmacy's name, MatId,
                // SalesItemId and the creation fields, and it has no productArea. There are 25
                // parameters. CreateDate and CreateUserId are taken from the item as given, since
                // the loop above does not set them.
                DbParameter[] parameters = new DbParameter[] {   
                     DatabaseProvider.GetDbParameter(item.Id, "@id"),
                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                     DatabaseProvider.GetDbParameter(item.SalesId, "@salesId"),
                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Name, "@pharmacyName"),
                     DatabaseProvider.GetDbParameter(item.PrescriptionId, "@headId"),
                     DatabaseProvider.GetDbParameter(item.PrescriptionCode, "@prescriptionCode"),
                     DatabaseProvider.GetDbParameter(item.SalesCode, "@salesCode"),
                     DatabaseProvider.GetDbParameter(item.SalesDate, "@salesDate"),
                     DatabaseProvider.GetDbParameter(item.MatCode, "@matCode"),
                     DatabaseProvider.GetDbParameter(item.Dosage, "@dosage"),
                     DatabaseProvider.GetDbParameter(item.Spec, "@spec"),
                     DatabaseProvider.GetDbParameter(item.UnitName, "@unitName"),
                     DatabaseProvider.GetDbParameter(item.ManufName, "@manufName"),
                     DatabaseProvider.GetDbParameter(item.Amount, "@amount"),
                     DatabaseProvider.GetDbParameter(item.Price, "@price"),
                     DatabaseProvider.GetDbParameter(item.PriceTotal, "@priceTotal"),
                     DatabaseProvider.GetDbParameter(item.UseMethod, "@useMethod"),
                     DatabaseProvider.GetDbParameter(item.MatName, "@matName"),
                     DatabaseProvider.GetDbParameter(item.MatId, "@matId"),
                     DatabaseProvider.GetDbParameter(item.FrequencyDay, "@frequencyDay"),
                     DatabaseProvider.GetDbParameter(item.DailyFrequency, "@dailyFrequency"),
                     DatabaseProvider.GetDbParameter(item.DosePerIntake, "@dosePerIntake"),
                     DatabaseProvider.GetDbParameter(item.SalesItemId, "@salesItemId"),
                     DatabaseProvider.GetDbParameter(item.CreateDate, "@createDate"),
                     DatabaseProvider.GetDbParameter(item.CreateUserId, "@createUserId")
                                           };
                // Columns match the value list position by position. The column dosePerintake
                // differs from the parameter name only in letter case, and SQLite treats column
                // names case-insensitively.
                string sql = @"insert into t_prescription_itemChain
                           (
                                id,pharmacyId ,salesId ,pharmacyName ,headId ,
                                prescriptionCode ,salesCode ,salesDate ,matCode , dosage ,
                                spec ,unitName ,manufName ,amount  ,price ,
                                priceTotal ,useMethod ,matName ,matId ,frequencyDay ,
                                dailyFrequency ,dosePerintake ,salesItemId, createDate, createUserId
                           )
                           values
                           (
                                @id,@pharmacyId,@salesId,@pharmacyName,@headId,
                                @prescriptionCode,@salesCode,@salesDate,@matCode, @dosage,
                                @spec,@unitName,@manufName,@amount,@price,
                                @priceTotal,@useMethod,@matName,@matId,@frequencyDay,
                                @dailyFrequency,@dosePerIntake, @salesItemId,@createDate,@createUserId 
                           )";

                // Runs the chain item insert inside the caller's open scope.
                SqliteQueryRunner.SaveOrUpdate(sql, parameters);

            }
            catch (Exception ex)
            {
                // Wraps the failure with the item message and keeps the original as the inner
                // exception.
                throw new TeltaBex.SaveSalesFailureException("保存处方明细信息失败。", ex);
            }
        }


        /// <summary>
        /// 保存处方信息(连锁)
        /// </summary>
        /// <param name="rx"></param>
        private static void SaveRxChain(Rx rx)
        {
            // Any exception from building the 52 parameters or from the insert is rethrown as
            // SaveSalesFailureException.
            try
            {
                // The chain header has 52 columns. It records status and finish, a separate user
                // id, name and date for the audit, deployment, recheck and grant steps, and create
                // and update stamps. Positions match the value list one to one.
                string sql = @"insert into t_prescriptionChain
                                (
                                    id,pharmacyId ,salesId ,pharmacyName ,status ,
                                    prescriptionType ,medicalType ,payType ,outPatient,department ,
                                    prescriptionCode ,prescriptionDate ,clinical ,advice ,patientName ,
                                    sex ,age ,cardCode, phone, address,
                                    money, doctor,auditUserId, auditUserName, auditDate, 
                                    auditOpinion, auditResult, deploymentUserId, deploymentUserName, deploymentDate, 
                                    recheckUserId,recheckUserName,recheckDate, grantUserId, grantUserName,
                                    grantDate, repeat, agentName, agentCard, nature, 
                                    vipCode, pregnancyDay,liver, renal, createDate, 
                                    createUserId, updateDate, updateUserId, salesCode, salesDate,
                                    finish, preId 
                                ) 
                                values
                                (
                                    @id,@pharmacyId,@salesId,@pharmacyName,@status,
                                    @prescriptionType,@medicalType,@payType,@outPatient,@department,
                                    @prescriptionCode,@prescriptionDate,@clinical,@advice,@patientName,
                                    @sex,@age,@cardCode,@phone,@address,
                                    @money,@doctor,@auditUserId,@auditUserName,@auditDate,
                                    @auditOpinion,@auditResult,@deploymentUserId,@deploymentUserName,@deploymentDate,
                                    @recheckUserId,@recheckUserName,@recheckDate,@grantUserId,@grantUserName,
                                    @grantDate,@repeat,@agentName,@agentCard,@nature,
                                    @vipCode,@pregnancyDay,@liver,@renal,@createDate,
                                    @createUserId,@updateDate,@updateUserId,@salesCode,@salesDate,
                                    @finish,@preId 
                                )";

                // pharmacyId is filled from rx.BranchId and pharmacyName from rx.PharmacyName,
                // while the chain items use GlobalState.CurrentPharmacy for both. PreId is passed
                // as is, with none of the null or empty handling the store header applies.
                DbParameter[] parameters = new DbParameter[] {
                                             DatabaseProvider.GetDbParameter(rx.Id, "@id"),
                                             DatabaseProvider.GetDbParameter(rx.BranchId, "@pharmacyId"),
                                             DatabaseProvider.GetDbParameter(rx.SalesId, "@salesId"),
                                             DatabaseProvider.GetDbParameter(rx.PharmacyName, "@pharmacyName"),
                                             DatabaseProvider.GetDbParameter(rx.Status, "@status"),
                                             DatabaseProvider.GetDbParameter(rx.PrescriptionType, "@prescriptionType"),
                                             DatabaseProvider.GetDbParameter(rx.MedicalType, "@medicalType"),
                                             DatabaseProvider.GetDbParameter(rx.PayType, "@payType"),
                                             DatabaseProvider.GetDbParameter(rx.OutPatient, "@outPatient"),
                                             DatabaseProvider.GetDbParameter(rx.Department, "@department"),
                                             DatabaseProvider.GetDbParameter(rx.PrescriptionCode, "@prescriptionCode"),
                                             DatabaseProvider.GetDbParameter(rx.PrescriptionDate, "@prescriptionDate"),
                                             DatabaseProvider.GetDbParameter(rx.Clinical, "@clinical"),
                                             DatabaseProvider.GetDbParameter(rx.Advice, "@advice"),
                                             DatabaseProvider.GetDbParameter(rx.PatientName, "@patientName"),
                                             DatabaseProvider.GetDbParameter(rx.Sex, "@sex"),
                                             DatabaseProvider.GetDbParameter(rx.Age, "@age"),
                                             DatabaseProvider.GetDbParameter(rx.CardCode, "@cardCode"),
                                             DatabaseProvider.GetDbParameter(rx.Phone, "@phone"),
                                             DatabaseProvider.GetDbParameter(rx.Address, "@address"),
                                             DatabaseProvider.GetDbParameter(rx.Money, "@money"),
                                             DatabaseProvider.GetDbParameter(rx.Doctor, "@doctor"),
                                             DatabaseProvider.GetDbParameter(rx.AuditUserId, "@auditUserId"),
                                             DatabaseProvider.GetDbParameter(rx.AuditUserName, "@auditUserName"),
                                             DatabaseProvider.GetDbParameter(rx.AuditDate, "@auditDate"),
                                             DatabaseProvider.GetDbParameter(rx.AuditOpinion, "@auditOpinion"),
                                             DatabaseProvider.GetDbParameter(rx.AuditResult, "@auditResult"),
                                             DatabaseProvider.GetDbParameter(rx.DeploymentUserId, "@deploymentUserId"),
                                             DatabaseProvider.GetDbParameter(rx.DeploymentUserName, "@deploymentUserName"),
                                             DatabaseProvider.GetDbParameter(rx.DeploymentDate, "@deploymentDate"),
                                             DatabaseProvider.GetDbParameter(rx.RecheckUserId, "@recheckUserId"),
                                             DatabaseProvider.GetDbParameter(rx.RecheckUserName, "@recheckUserName"),
                                             DatabaseProvider.GetDbParameter(rx.RecheckDate, "@recheckDate"),
                                             DatabaseProvider.GetDbParameter(rx.GrantUserId, "@grantUserId"),
                                             DatabaseProvider.GetDbParameter(rx.GrantUserName, "@grantUserName"),
                                             DatabaseProvider.GetDbParameter(rx.GrantDate, "@grantDate"),
                                             DatabaseProvider.GetDbParameter(rx.Repeat, "@repeat"),
                                             DatabaseProvider.GetDbParameter(rx.AgentName, "@agentName"),
                                             DatabaseProvider.GetDbParameter(rx.AgentCard, "@agentCard"),
                                             DatabaseProvider.GetDbParameter(rx.Nature, "@nature"),
                                             DatabaseProvider.GetDbParameter(rx.VipCode, "@vipCode"),
                                             DatabaseProvider.GetDbParameter(rx.PregnancyDay, "@pregnancyDay"),
                                             DatabaseProvider.GetDbParameter(rx.Liver, "@liver"),
                                             DatabaseProvider.GetDbParameter(rx.Renal, "@renal"),
                                             DatabaseProvider.GetDbParameter(rx.CreateDate, "@createDate"),
                                             DatabaseProvider.GetDbParameter(rx.CreateUserId, "@createUserId"),
                                             DatabaseProvider.GetDbParameter(rx.UpdateDate, "@updateDate"),
                                             DatabaseProvider.GetDbParameter(rx.UpdateUserId, "@updateUserId"),
                                             DatabaseProvider.GetDbParameter(rx.SalesCode, "@salesCode"),
                                             DatabaseProvider.GetDbParameter(rx.SalesDate, "@salesDate"),
                                             DatabaseProvider.GetDbParameter(rx.Finish, "@finish"),
                                             DatabaseProvider.GetDbParameter(rx.PreId, "@preId")
                                           };


                // Runs the header insert. A failure stops SavePrescriptionChain before any item
                // key is requested.
                SqliteQueryRunner.SaveOrUpdate(sql, parameters);
            }

            catch (Exception ex)
            {
                // Same message and wrapping as the store header helper. The chain entry point lets
                // it propagate, leaving the scope uncompleted.
                throw new TeltaBex.SaveSalesFailureException("保存处方信息失败。", ex);
            }
        }
    }

}
