/*
 * Bridges client request types to the common Moneo routes. Each method passes its request, a
 * subclass of the common type, to Commun.DataSource.Route.Moneo with null as the last argument. It
 * then maps the common result to the COM-visible client type with AutoMapper's static Mapper,
 * except PostFacturesConcilier, which returns the common boolean unmapped. Maps for these type
 * pairs must be configured before any call, or Map throws.
 */
using DorleMex.Moneo.Client.DataSource.Reponse;using DorleMex.Moneo.Client.DataSource.Requete;using DorleMex.Moneo.Client.Model;using System.Collections.Generic;using System.Reflection;namespace DorleMex.Moneo.Client.DataSource.Route {public static class Moneo {public static PostCleanPatientReponse PostCleanPatient(PostCleanPatientRequete requete)
        {
            var responseCommun = Commun.DataSource.Route.Moneo.PostCleanPatient(requete, null);
            var response = AutoMapper.Mapper.Map<PostCleanPatientReponse>(responseCommun);
            return response;
        }

        public static GetPatientsReponse GetPatients(GetPatientsRequete requete)
        {
            var responseCommun = Commun.DataSource.Route.Moneo.GetPatients(requete, null);
            var response = AutoMapper.Mapper.Map<GetPatientsReponse>(responseCommun);
            return response;
        }

        public static GetFacturesReponse GetFactures(GetFacturesRequete requete)
        {
            var responseCommun = Commun.DataSource.Route.Moneo.GetFactures(requete, null);
            var response = AutoMapper.Mapper.Map<GetFacturesReponse>(responseCommun);
            return response;
        }

        public static bool PostFacturesConcilier(PostFactureConcilierRequete requete)
        {
            // No mapping is needed because the route already returns bool.
            var response = Commun.DataSource.Route.Moneo.PostFactureConcilier(requete, null);
            return response;
        }

        public static Facture PostFacturesConcilierNonRecevable(PostFactureConcilierNonRecevableRequete requete)
        {
            var responseCommun = Commun.DataSource.Route.Moneo.PostFactureConcilierNonRecevable(requete, null);
            // The non-receivable reconciliation result is mapped to a single client Facture.
            var response = AutoMapper.Mapper.Map<Facture>(responseCommun);
            return response;
        }

        public static GetSystemeParametreReponse GetSystemeParametre()
        {
            // Takes no request; only the null argument is passed.
            var responseCommun = Commun.DataSource.Route.Moneo.GetSystemeParametre(null);
            var response = AutoMapper.Mapper.Map<GetSystemeParametreReponse>(responseCommun);
            return response;
        }
    }
}
