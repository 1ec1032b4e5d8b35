namespace RenroVo.CyneVio.Authenticator.Properties {
}
